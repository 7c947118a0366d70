/*
 * Wraps a Java ErrorMessage and exposes its four string values (error code, description, details
 * and transaction ID) as managed properties. Java can also read a managed IErrorMessage through
 * the matching n_ callbacks. Every getter follows one pattern: look up the method ID on class_ref
 * once per instance, call the no-argument Java getter, and turn the returned local reference into
 * a managed string while releasing it. Every getter depends on the constructor's type check and
 * global class reference, and Dispose frees that reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Transaction {
	[global::Android.Runtime.Register ("com/stripe/android/velritec/transaction/ErrorMessage", DoNotGenerateAcw=true)]
	internal class IErrorMessageInvoker : Java.Lang.Object, IErrorMessage {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, shared by all four getters for
		/// their method lookups.
		/// </summary>
		IntPtr class_ref;

		public static new IErrorMessage GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IErrorMessage> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle; a non-ErrorMessage object throws
		/// InvalidCastException naming its actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.transaction.ErrorMessage"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference once and zeroes it, so disposing twice does not delete it
		/// again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IErrorMessageInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the temporary class reference to a global one kept in class_ref, then
			// deletes the temporary.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getErrorCode;
#pragma warning disable 169
		/// <summary>
		/// Each Get…Handler below creates its delegate on first call and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetGetErrorCodeHandler ()
		{
			if (cb_getErrorCode == null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorCode);
			return cb_getErrorCode;
		}

		/// <summary>
		/// Java calling getErrorCode on a managed object lands here. The managed string comes back
		/// as a new Java string local reference for the caller.
		/// </summary>
		static IntPtr n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ErrorCode);
		}
#pragma warning restore 169

		/// <summary>
		/// Zero until the first ErrorCode read looks the method up on class_ref.
		/// </summary>
		IntPtr id_getErrorCode;
		public unsafe string ErrorCode {
			get  {
				if (id_getErrorCode == IntPtr.Zero)
					id_getErrorCode = JNIEnv.GetMethodID (class_ref, "getErrorCode", "()Ljava/lang/String;");
				// TransferLocalRef hands the returned local reference to GetString, which converts
				// it and releases it.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getErrorCode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getErrorDescription;
#pragma warning disable 169
		static Delegate GetGetErrorDescriptionHandler ()
		{
			if (cb_getErrorDescription == null)
				cb_getErrorDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorDescription);
			return cb_getErrorDescription;
		}

		static IntPtr n_GetErrorDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ErrorDescription);
		}
#pragma warning restore 169

		IntPtr id_getErrorDescription;
		/// <summary>
		/// Same path as ErrorCode, against getErrorDescription.
		/// </summary>
		public unsafe string ErrorDescription {
			get  {
				if (id_getErrorDescription == IntPtr.Zero)
					id_getErrorDescription = JNIEnv.GetMethodID (class_ref, "getErrorDescription", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getErrorDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getErrorDetails;
#pragma warning disable 169
		static Delegate GetGetErrorDetailsHandler ()
		{
			if (cb_getErrorDetails == null)
				cb_getErrorDetails = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetErrorDetails);
			return cb_getErrorDetails;
		}

		static IntPtr n_GetErrorDetails (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ErrorDetails);
		}
#pragma warning restore 169

		IntPtr id_getErrorDetails;
		/// <summary>
		/// Same path as ErrorCode, against getErrorDetails.
		/// </summary>
		public unsafe string ErrorDetails {
			get  {
				if (id_getErrorDetails == IntPtr.Zero)
					id_getErrorDetails = JNIEnv.GetMethodID (class_ref, "getErrorDetails", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getErrorDetails), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTransactionID;
#pragma warning disable 169
		static Delegate GetGetTransactionIDHandler ()
		{
			if (cb_getTransactionID == null)
				cb_getTransactionID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransactionID);
			return cb_getTransactionID;
		}

		static IntPtr n_GetTransactionID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TransactionID);
		}
#pragma warning restore 169

		IntPtr id_getTransactionID;
		/// <summary>
		/// Same path as ErrorCode, against getTransactionID.
		/// </summary>
		public unsafe string TransactionID {
			get  {
				if (id_getTransactionID == IntPtr.Zero)
					id_getTransactionID = JNIEnv.GetMethodID (class_ref, "getTransactionID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTransactionID), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class of the Java interface, used by Validate; the per-object class_ref is kept
		/// separately.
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
		/// Ties the JNI name of ErrorMessage to this invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/transaction/ErrorMessage", typeof (IErrorMessageInvoker));
	}

}
