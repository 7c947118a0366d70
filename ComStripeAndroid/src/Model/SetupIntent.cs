/*
 * Managed peer for SetupIntent exposing two read-only values fetched from the Java object on each
 * access: the payment method ID as a string and the status as a StripeIntentStatus wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model {

	[global::Android.Runtime.Register ("com/stripe/android/model/SetupIntent", DoNotGenerateAcw=true)]
	public sealed class SetupIntent : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/SetupIntent", typeof (SetupIntent));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal SetupIntent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string PaymentMethodId {
			[Register ("getPaymentMethodId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getPaymentMethodId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java String's local reference is handed to GetString, which reads it and
				// then releases it.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public global::Com.Stripe.Android.Model.StripeIntentStatus Status {
			[Register ("getStatus", "()Lcom/stripe/android/model/StripeIntent$Status;", "")]
			get {
				const string __id = "getStatus.()Lcom/stripe/android/model/StripeIntent$Status;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Nothing is cached, so every read of Status or PaymentMethodId makes a fresh Java
				// call and sees the Java object's current value.
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.StripeIntentStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
