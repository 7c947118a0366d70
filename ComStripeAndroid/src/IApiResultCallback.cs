using System;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android {
	/// <summary>
	/// This interface can be used with long-lived objects that make requests
	/// to the Stripe API.
	/// </summary>
	/// <typeparam name="ResultType" >
	/// The model type this callback will handle (e.g., Token
	/// or PaymentMethod).
	/// </typeparam>
	[global::Android.Runtime.Register ("com/stripe/android/ApiResultCallback", "", "Com.Stripe.Android.IApiResultCallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"ResultType"})]
	public interface IApiResultCallback : IJavaObject {

		// The handler string names the invoker type and the StripeAndroid assembly. Renaming
		// either one breaks Java-to-managed dispatch.
		[global::Android.Runtime.Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Com.Stripe.Android.IApiResultCallbackInvoker, StripeAndroid")]
		void OnError (global::Java.Lang.Exception p0);

		// ResultType is erased to Object, so callers convert p0 to the model they asked for.
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:Com.Stripe.Android.IApiResultCallbackInvoker, StripeAndroid")]
		void OnSuccess (global::Java.Lang.Object p0);

	}
}
