using System;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android {
	/// <summary>
	/// Implement this interface when you create a single use token and use it to update 
	/// the Customer's EphemeralKey.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/EphemeralKeyUpdateListener", "", "Com.Stripe.Android.IEphemeralKeyUpdateListenerInvoker")]
	public interface IEphemeralKeyUpdateListener : IJavaObject {

		/// <summary>
		/// The key arrives as a managed string converted from java.lang.String.
		/// </summary>
		[global::Android.Runtime.Register ("onKeyUpdate", "(Ljava/lang/String;)V", "GetOnKeyUpdate_Ljava_lang_String_Handler:Com.Stripe.Android.IEphemeralKeyUpdateListenerInvoker, StripeAndroid")]
		void OnKeyUpdate (string p0);

		/// <summary>
		/// The int comes first and the string second, as in (ILjava/lang/String;)V. The marshaller
		/// relies on this order.
		/// </summary>
		[global::Android.Runtime.Register ("onKeyUpdateFailure", "(ILjava/lang/String;)V", "GetOnKeyUpdateFailure_ILjava_lang_String_Handler:Com.Stripe.Android.IEphemeralKeyUpdateListenerInvoker, StripeAndroid")]
		void OnKeyUpdateFailure (int p0, string p1);

	}
}
