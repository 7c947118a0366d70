/*
 * Binds the Java ConfirmStripeIntentParams interface. Each member's Register attribute gives the
 * Java method name, its JNI signature, and the handler in IConfirmStripeIntentParamsInvoker
 * through which Java calls reach a managed implementation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android.Model {
	/// <summary>
	/// Encapsulates parameters for confirming a <see cref="StripeIntent" />.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/model/ConfirmStripeIntentParams", "", "Com.Stripe.Android.Model.IConfirmStripeIntentParamsInvoker")]
	public interface IConfirmStripeIntentParams : IJavaObject {

		string ClientSecret {
			[global::Android.Runtime.Register ("getClientSecret", "()Ljava/lang/String;", "GetGetClientSecretHandler:Com.Stripe.Android.Model.IConfirmStripeIntentParamsInvoker, StripeAndroid")]
			get;
		}

		[global::Android.Runtime.Register ("shouldUseStripeSdk", "()Z", "GetShouldUseStripeSdkHandler:Com.Stripe.Android.Model.IConfirmStripeIntentParamsInvoker, StripeAndroid")]
		bool ShouldUseStripeSdk ();

		/// <summary>
		/// The Java Map comes back as an IDictionary keyed by string, with Java objects as values.
		/// </summary>
		[global::Android.Runtime.Register ("toParamMap", "()Ljava/util/Map;", "GetToParamMapHandler:Com.Stripe.Android.Model.IConfirmStripeIntentParamsInvoker, StripeAndroid")]
		IDictionary<string, global::Java.Lang.Object> ToParamMap ();

		/// <summary>
		/// Returns a params object with the given shouldUseStripeSdk flag.
		/// </summary>
		[global::Android.Runtime.Register ("withShouldUseStripeSdk", "(Z)Lcom/stripe/android/model/ConfirmStripeIntentParams;", "GetWithShouldUseStripeSdk_ZHandler:Com.Stripe.Android.Model.IConfirmStripeIntentParamsInvoker, StripeAndroid")]
		global::Com.Stripe.Android.Model.IConfirmStripeIntentParams WithShouldUseStripeSdk (bool p0);

	}
}
