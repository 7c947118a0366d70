/*
 * Managed peer for ConfirmSetupIntentParams whose only entry point is the static Create. Create
 * calls the Java factory method create with a PaymentMethodCreateParams wrapper and a client
 * secret string, then wraps the Java result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model {

	[global::Android.Runtime.Register ("com/stripe/android/model/ConfirmSetupIntentParams", DoNotGenerateAcw=true)]
	public sealed class ConfirmSetupIntentParams : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/ConfirmSetupIntentParams", typeof (ConfirmSetupIntentParams));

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

		internal ConfirmSetupIntentParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("create", "(Lcom/stripe/android/model/PaymentMethodCreateParams;Ljava/lang/String;)Lcom/stripe/android/model/ConfirmSetupIntentParams;", "")]
		public static unsafe ConfirmSetupIntentParams Create (PaymentMethodCreateParams paymentMethodCreateParams, string clientSecret)
		{
			const string __id = "create.(Lcom/stripe/android/model/PaymentMethodCreateParams;Ljava/lang/String;)Lcom/stripe/android/model/ConfirmSetupIntentParams;";
			// The secret is converted into a new Java string local reference before the try block,
			// so if this conversion fails there is nothing for the finally block to delete.
			IntPtr native_clientSecret = JNIEnv.NewString (clientSecret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null wrapper is passed as IntPtr.Zero, which Java receives as null; otherwise
				// the existing handle is passed and stays owned by its wrapper.
				__args [0] = new JniArgumentValue ((paymentMethodCreateParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paymentMethodCreateParams).Handle);
				__args [1] = new JniArgumentValue (native_clientSecret);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<ConfirmSetupIntentParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the local reference made for the secret
				// is always released.
				JNIEnv.DeleteLocalRef (native_clientSecret);
			}
		}
	}
}
