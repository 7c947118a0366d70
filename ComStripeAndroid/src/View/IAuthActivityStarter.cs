using System;
using Android.Runtime;
using Com.Stripe.Android.View;
using Java.Interop;

namespace Com.Stripe.Android.View {
	/// <summary>
	/// This interface exists to encapsulate a brittle solution to starting deep-link
	/// intents on the AuthorizeActivity.
	/// </summary>
	/// <typeparam name="StartDataType" >
	/// The type of data required to start an <c>AuthorizeActivity.this</c>.
	/// 
	/// <para>
	/// Currently, this is limited to <see cref="AlipayRedirect" /> for usage of either
	/// the Payment Intent or Setup Intent confirm flows. This was built off an <c>Intent\</c>
	/// solution before it was determined that Alipay's Setup Intent flow <c><a href="https://github.com/stripe/stripe-android/pull/834">https://github.com/stripe/stripe-android/pull/834</a></c>
	/// required a slightly different solution.
	/// </para>
	/// <para>
	/// This solution performs a sanity check to determine whether the correct
	/// <c>StripeIntent</c> type is being confirmed before firing off the Intent.
	/// 
	/// </para>
	/// </typeparam>
	[global::Android.Runtime.Register ("com/stripe/android/view/AuthActivityStarter", "", "Com.Stripe.Android.View.IAuthActivityStarterInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"StartDataType"})]
	public interface IAuthActivityStarter : IJavaObject {

		// StartDataType is erased, so this signature accepts any Java object. Nothing in the
		// binding checks its type; that is left to the implementation.
		[global::Android.Runtime.Register ("start", "(Ljava/lang/Object;)V", "GetStart_Ljava_lang_Object_Handler:Com.Stripe.Android.View.IAuthActivityStarterInvoker, StripeAndroid")]
		void Start (global::Java.Lang.Object p0);

	}
}
