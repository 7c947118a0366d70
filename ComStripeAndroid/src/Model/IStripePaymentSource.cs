using System;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android.Model {
	/// <summary>
	/// A <see cref="StripePaymentSource" /> is the generic, immutable model of a Stripe
	/// payment source, inspired by the basic class <c><a href="https://stripe.com/docs/api#source_object">https://stripe.com/docs/api#source_object</a></c>.
	/// These are mainly used during checkout.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/model/StripePaymentSource", "", "Com.Stripe.Android.Model.IStripePaymentSourceInvoker")]
	public interface IStripePaymentSource : IJavaObject {

		/// <summary>
		/// The Java getter getId has no setter, so it is exposed as a read-only property.
		/// </summary>
		string Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler:Com.Stripe.Android.Model.IStripePaymentSourceInvoker, StripeAndroid")]
			get;
		}

	}
}
