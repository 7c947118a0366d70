/*
 * Binds the Java EphemeralKeyProvider interface; a managed implementation receives a string and an
 * IEphemeralKeyUpdateListener, and reports back through that listener's OnKeyUpdate or
 * OnKeyUpdateFailure.
 */
using System;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android {
	/// <summary>
	/// EphemeralKeyProvider will get called when the SDK requests a new key.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/EphemeralKeyProvider", "", "Com.Stripe.Android.IEphemeralKeyProviderInvoker")]
	public interface IEphemeralKeyProvider : IJavaObject {

		[global::Android.Runtime.Register ("createEphemeralKey", "(Ljava/lang/String;Lcom/stripe/android/EphemeralKeyUpdateListener;)V", "GetCreateEphemeralKey_Ljava_lang_String_Lcom_stripe_android_EphemeralKeyUpdateListener_Handler:Com.Stripe.Android.IEphemeralKeyProviderInvoker, StripeAndroid")]
		void CreateEphemeralKey (string p0, global::Com.Stripe.Android.IEphemeralKeyUpdateListener p1);

	}
}
