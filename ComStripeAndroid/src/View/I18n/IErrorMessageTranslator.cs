using System;
using Android.Runtime;
using Com.Stripe.Android;
using Com.Stripe.Android.View.I18n;
using Java.Interop;

namespace Com.Stripe.Android.View.I18n {
	/// <summary>
	/// A callback interface to translate error messages that arrive
	/// in the <see cref="StripeError" /> class. You should only need to get
	/// involved in error message translation if you need officially supported
	/// languages that our localization team hasn't managed to translate, or
	/// if you need to customize those messages more than the Stripe Dashboard
	/// allows you to customize the default English messages.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/view/i18n/ErrorMessageTranslator", "", "Com.Stripe.Android.View.I18n.IErrorMessageTranslatorInvoker")]
	public interface IErrorMessageTranslator : IJavaObject {

		/// <summary>
		/// Parameters arrive in signature order: the int, then the message string, then the
		/// StripeError. The returned managed string is converted back to java.lang.String.
		/// </summary>
		[global::Android.Runtime.Register ("translate", "(ILjava/lang/String;Lcom/stripe/android/StripeError;)Ljava/lang/String;", "GetTranslate_ILjava_lang_String_Lcom_stripe_android_StripeError_Handler:Com.Stripe.Android.View.I18n.IErrorMessageTranslatorInvoker, StripeAndroid")]
		string Translate (int p0, string p1, global::Com.Stripe.Android.StripeError p2);

	}
}
