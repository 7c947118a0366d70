/*
 * Wraps a Java CompletionEvent so managed code can read its two string properties, and lets Java
 * read a managed implementation through the n_ callbacks. Each property getter caches a method ID
 * on the instance's class_ref the first time it is used, calls the no-argument Java getter, and
 * converts the returned string. The constructor must have set class_ref before any getter runs,
 * and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Transaction {
	[global::Android.Runtime.Register ("com/stripe/android/velritec/transaction/CompletionEvent", DoNotGenerateAcw=true)]
	internal class ICompletionEventInvoker : Java.Lang.Object, ICompletionEvent {

		/// <summary>
		/// Global reference to the wrapped object's runtime class; both getters look up their
		/// method IDs here.
		/// </summary>
		IntPtr class_ref;

		public static new ICompletionEvent GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICompletionEvent> (handle, transfer);
		}

		/// <summary>
		/// Called before the base constructor adopts the handle; an object that is not a
		/// CompletionEvent throws InvalidCastException naming its real Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.transaction.CompletionEvent"));
			return handle;
		}

		/// <summary>
		/// Zeroing the field after the delete makes a second Dispose skip DeleteGlobalRef.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICompletionEventInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one for storage, then freed at
			// once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate created on first request and shared by all instances afterwards.
		/// </summary>
		static Delegate cb_getSDKTransactionID;
#pragma warning disable 169
		static Delegate GetGetSDKTransactionIDHandler ()
		{
			if (cb_getSDKTransactionID == null)
				cb_getSDKTransactionID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKTransactionID);
			return cb_getSDKTransactionID;
		}

		/// <summary>
		/// Builds a fresh Java string local reference from the managed value and returns it to the
		/// Java caller as the method result.
		/// </summary>
		static IntPtr n_GetSDKTransactionID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SDKTransactionID);
		}
#pragma warning restore 169

		IntPtr id_getSDKTransactionID;
		/// <summary>
		/// CallObjectMethod returns a local reference. TransferLocalRef lets GetString convert it
		/// to a managed string and release it, so nothing is left in the local table.
		/// </summary>
		public unsafe string SDKTransactionID {
			get  {
				if (id_getSDKTransactionID == IntPtr.Zero)
					id_getSDKTransactionID = JNIEnv.GetMethodID (class_ref, "getSDKTransactionID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSDKTransactionID), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTransactionStatus;
#pragma warning disable 169
		static Delegate GetGetTransactionStatusHandler ()
		{
			if (cb_getTransactionStatus == null)
				cb_getTransactionStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransactionStatus);
			return cb_getTransactionStatus;
		}

		static IntPtr n_GetTransactionStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TransactionStatus);
		}
#pragma warning restore 169

		IntPtr id_getTransactionStatus;
		/// <summary>
		/// Same path as SDKTransactionID, calling getTransactionStatus with its own cached method
		/// ID.
		/// </summary>
		public unsafe string TransactionStatus {
			get  {
				if (id_getTransactionStatus == IntPtr.Zero)
					id_getTransactionStatus = JNIEnv.GetMethodID (class_ref, "getTransactionStatus", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTransactionStatus), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Interface class used by Validate, as opposed to the per-object class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Ties the JNI name of CompletionEvent to this invoker type for the peer lookups above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/transaction/CompletionEvent", typeof (ICompletionEventInvoker));
	}

}
