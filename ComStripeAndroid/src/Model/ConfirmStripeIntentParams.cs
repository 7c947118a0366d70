/*
 * Binds a Java class that carries string keys for request parameters: client secret, payment
 * method data and ID, return URL and an SDK-use flag. A second type with the same Java binding
 * survives only as a compile-time error.
 */
using Android.Runtime;
using System;

namespace Com.Stripe.Android.Model {

	/// <summary>
	/// DoNotGenerateAcw stops a Java wrapper from being generated, because the registered Java
	/// class already exists.
	/// </summary>
	[Register ("com/stripe/android/model/ConfirmStripeIntentParams", DoNotGenerateAcw=true)]
	public abstract class ConfirmStripeIntentParams : Java.Lang.Object {
		[Register ("API_PARAM_CLIENT_SECRET")]
		public const string ApiParamClientSecret = "client_secret";

		[Register ("API_PARAM_PAYMENT_METHOD_DATA")]
		public const string ApiParamPaymentMethodData = "payment_method_data";

		[Register ("API_PARAM_PAYMENT_METHOD_ID")]
		public const string ApiParamPaymentMethodId = "payment_method";

		[Register ("API_PARAM_RETURN_URL")]
		public const string ApiParamReturnUrl = "return_url";

		[Register ("API_PARAM_USE_STRIPE_SDK")]
		public const string ApiParamUseStripeSdk = "use_stripe_sdk";

		/// <summary>
		/// Being internal, this constructor keeps code outside this assembly from subclassing the
		/// type.
		/// </summary>
		internal ConfirmStripeIntentParams ()
		{
		}
	}

	/// <summary>
	/// Obsolete with true turns every reference to this type into a compile error.
	/// </summary>
	[Register ("com/stripe/android/model/ConfirmStripeIntentParams", DoNotGenerateAcw=true)]
	[Obsolete ("Use the 'ConfirmStripeIntentParams' type. This type will be removed in a future release.", true)]
	public abstract class ConfirmStripeIntentParamsConsts : Com.Stripe.Android.Model.ConfirmStripeIntentParams {

		private ConfirmStripeIntentParamsConsts ()
		{
		}
	}
}
