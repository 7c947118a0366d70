/*
 * Wraps a Java ProtocolErrorEvent with two properties: an ErrorMessage that is itself a Java
 * object rather than a string, and an SDK transaction ID string. Outgoing getters cache a method
 * ID on class_ref and call the Java getter, while the incoming n_ callbacks hand managed values
 * back to Java. The ErrorMessage result reaches managed code as an IErrorMessage peer, whose own
 * properties can then be read. As in the other wrappers, the constructor must set class_ref before
 * any getter runs, and Dispose frees it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Transaction {
	[global::Android.Runtime.Register ("com/stripe/android/velritec/transaction/ProtocolErrorEvent", DoNotGenerateAcw=true)]
	internal class IProtocolErrorEventInvoker : Java.Lang.Object, IProtocolErrorEvent {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, used for both method lookups.
		/// </summary>
		IntPtr class_ref;

		public static new IProtocolErrorEvent GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IProtocolErrorEvent> (handle, transfer);
		}

		/// <summary>
		/// Rejects, before the base constructor adopts it, any handle whose object is not a
		/// ProtocolErrorEvent.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.transaction.ProtocolErrorEvent"));
			return handle;
		}

		/// <summary>
		/// Zeroed after deletion, so repeated disposal deletes the class reference only once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IProtocolErrorEventInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The temporary class reference is made global for storage and then freed.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getErrorMessage;
#pragma warning disable 169
		static Delegate GetGetErrorMessageHandler ()
		{
			if (cb_getErrorMessage == null)
				cb_getErrorMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorMessage);
			return cb_getErrorMessage;
		}

		/// <summary>
		/// ToLocalJniHandle returns a local reference to the Java side of the managed ErrorMessage
		/// object, which Java receives as the method result.
		/// </summary>
		static IntPtr n_GetErrorMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ErrorMessage);
		}
#pragma warning restore 169

		IntPtr id_getErrorMessage;
		/// <summary>
		/// GetObject with TransferLocalRef takes over the returned local reference and yields a
		/// managed IErrorMessage peer for it. The signature's return type
		/// ()Lcom/stripe/android/velritec/transaction/ErrorMessage; must match the Java getter
		/// exactly, or the lookup fails.
		/// </summary>
		public unsafe global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage ErrorMessage {
			get  {
				if (id_getErrorMessage == IntPtr.Zero)
					id_getErrorMessage = JNIEnv.GetMethodID (class_ref, "getErrorMessage", "()Lcom/stripe/android/velritec/transaction/ErrorMessage;");
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage> (JNIEnv.CallObjectMethod  (Handle, id_getErrorMessage), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSDKTransactionID;
#pragma warning disable 169
		static Delegate GetGetSDKTransactionIDHandler ()
		{
			if (cb_getSDKTransactionID == null)
				cb_getSDKTransactionID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKTransactionID);
			return cb_getSDKTransactionID;
		}

		/// <summary>
		/// Returns a new Java string local reference built from the managed SDKTransactionID.
		/// </summary>
		static IntPtr n_GetSDKTransactionID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SDKTransactionID);
		}
#pragma warning restore 169

		IntPtr id_getSDKTransactionID;
		/// <summary>
		/// Converts the returned local reference to a managed string and releases it through
		/// TransferLocalRef.
		/// </summary>
		public unsafe string SDKTransactionID {
			get  {
				if (id_getSDKTransactionID == IntPtr.Zero)
					id_getSDKTransactionID = JNIEnv.GetMethodID (class_ref, "getSDKTransactionID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSDKTransactionID), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Interface class checked by Validate, separate from the per-object class_ref.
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
		/// Ties the JNI name of ProtocolErrorEvent to this invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/transaction/ProtocolErrorEvent", typeof (IProtocolErrorEventInvoker));
	}

}
