using System;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android.Model {
	/// <summary>
	/// A <c>StripeIntent</c> guides you through the process of collecting and confirming the
	/// payment method details for a payment, while handling any further action steps (for
	/// example 3DS) that are required along the way. After a successful confirmation, you
	/// can use the <c>StripeIntent</c> to perform backend actions like capturing a payment
	/// or cancelling an authorization.
	/// See <c><a href="https://stripe.com/docs/payments/intents">https://stripe.com/docs/payments/intents</a></c>
	/// for an overview.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/model/StripeIntent", "", "Com.Stripe.Android.Model.IStripeIntentInvoker")]
	public interface IStripeIntent : IJavaObject {

		/// <summary>
		/// ClientSecret and Id share JNI names with other interfaces. Each Register names its own
		/// invoker, so the handlers do not collide.
		/// </summary>
		string ClientSecret {
			[global::Android.Runtime.Register ("getClientSecret", "()Ljava/lang/String;", "GetGetClientSecretHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
			get;
		}

		string Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
			get;
		}

		/// <summary>
		/// The Java getter isLiveMode is exposed as a read-only property.
		/// </summary>
		bool IsLiveMode {
			[global::Android.Runtime.Register ("isLiveMode", "()Z", "GetIsLiveModeHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
			get;
		}

		/// <summary>
		/// The nested Java types StripeIntent$NextActionType, $RedirectData, $Status and $SdkData
		/// appear flattened in C#. The '$' must stay in the JNI signatures.
		/// </summary>
		global::Com.Stripe.Android.Model.StripeIntentNextActionType NextActionType {
			[global::Android.Runtime.Register ("getNextActionType", "()Lcom/stripe/android/model/StripeIntent$NextActionType;", "GetGetNextActionTypeHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
			get;
		}

		global::Com.Stripe.Android.Model.StripeIntentRedirectData RedirectData {
			[global::Android.Runtime.Register ("getRedirectData", "()Lcom/stripe/android/model/StripeIntent$RedirectData;", "GetGetRedirectDataHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
			get;
		}

		global::Com.Stripe.Android.Model.StripeIntentStatus Status {
			[global::Android.Runtime.Register ("getStatus", "()Lcom/stripe/android/model/StripeIntent$Status;", "GetGetStatusHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
			get;
		}

		global::Com.Stripe.Android.Model.StripeIntentSdkData StripeSdkData {
			[global::Android.Runtime.Register ("getStripeSdkData", "()Lcom/stripe/android/model/StripeIntent$SdkData;", "GetGetStripeSdkDataHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
			get;
		}

		/// <summary>
		/// RequiresAction and RequiresConfirmation stay methods because their Java names have no
		/// get or is prefix.
		/// </summary>
		[global::Android.Runtime.Register ("requiresAction", "()Z", "GetRequiresActionHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
		bool RequiresAction ();

		[global::Android.Runtime.Register ("requiresConfirmation", "()Z", "GetRequiresConfirmationHandler:Com.Stripe.Android.Model.IStripeIntentInvoker, StripeAndroid")]
		bool RequiresConfirmation ();

	}
}
