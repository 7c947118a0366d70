/*
 * Presents a Java object that implements the AuthenticationRequestParameters interface as a
 * managed IAuthenticationRequestParameters, so C# code can read its six string values. The
 * constructor validates the handle and keeps a global reference to the object's concrete Java
 * class. Each property getter looks up its Java method ID against that class on first use and then
 * calls it through JNI. Each n_ callback works the other way: when Java calls into a managed
 * implementation, it finds the managed object for the Java handle and returns the property value
 * as a new Java string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Transaction {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.velritec.transaction']/interface[@name='AuthenticationRequestParameters']"
	[Register ("com/stripe/android/velritec/transaction/AuthenticationRequestParameters", DoNotGenerateAcw=true)]
	internal class IAuthenticationRequestParametersInvoker : global::Java.Lang.Object, IAuthenticationRequestParameters {
		/// <summary>
		/// Binds the Java interface name to this managed type; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this one static instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/transaction/AuthenticationRequestParameters", typeof (IAuthenticationRequestParametersInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is set once in the
		/// constructor, used for every GetMethodID lookup, and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class held in class_ref, not the interface class from
		/// java_class_ref, so lookups in the base class work against the object's real Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		///   Constructs an instance of com.stripe.android.velritec.transaction.AuthenticationRequestParameters from the provided JNI Handle.</summary>
		/// <param name="handle">
		///  The JNI handle to use to construct the instance.</param>
		/// <param name="transfer">
		///  The <see cref="T:Android.Runtime.JniHandleOwnership" /> describing how the handle ownership is to be managed.</param>
		public static IAuthenticationRequestParameters? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the managed peer for the handle; transfer tells the runtime whether this
			// call takes over the caller's JNI reference.
			return GetObject<IAuthenticationRequestParameters> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the argument to the base constructor, so a handle whose object does
			// not implement the interface is rejected before the base object takes ownership of
			// it; the message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.transaction.AuthenticationRequestParameters"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted only if one is held, and the field is then
			// zeroed, so a second Dispose call does not delete the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAuthenticationRequestParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would become invalid when the current
			// JNI frame ends, so it is promoted to a global reference and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the delegate that Java calls for getDeviceData, so it is created at most once per
		/// process and is not collected while Java still holds it.
		/// </summary>
		static Delegate? cb_getDeviceData;
#pragma warning disable 0169
		static Delegate GetGetDeviceDataHandler () => cb_getDeviceData ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceData);

		static IntPtr n_GetDeviceData (IntPtr jnienv, IntPtr native__this)
		{
			// The JNI caller still owns native__this, so DoNotTransfer wraps it without taking
			// over or deleting that reference.
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a new local reference, which is returned to Java as the method
			// result.
			return JNIEnv.NewString (__this.DeviceData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance because they are resolved against this instance's
		/// class_ref; zero means the method has not been looked up yet.
		/// </summary>
		IntPtr id_getDeviceData;
		public string? DeviceData {
			get {
				if (id_getDeviceData == IntPtr.Zero)
					id_getDeviceData = JNIEnv.GetMethodID (class_ref, "getDeviceData", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString free the local reference returned by
				// CallObjectMethod after copying the Java string into a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDeviceData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMessageVersion;
#pragma warning disable 0169
		static Delegate GetGetMessageVersionHandler () => cb_getMessageVersion ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageVersion);

		static IntPtr n_GetMessageVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MessageVersion);
		}
#pragma warning restore 0169

		IntPtr id_getMessageVersion;
		/// <summary>
		/// Follows the same lazy lookup and call as DeviceData, with the Java getter
		/// getMessageVersion.
		/// </summary>
		public string? MessageVersion {
			get {
				if (id_getMessageVersion == IntPtr.Zero)
					id_getMessageVersion = JNIEnv.GetMethodID (class_ref, "getMessageVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMessageVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSDKAppID;
#pragma warning disable 0169
		static Delegate GetGetSDKAppIDHandler () => cb_getSDKAppID ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKAppID);

		static IntPtr n_GetSDKAppID (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SDKAppID);
		}
#pragma warning restore 0169

		IntPtr id_getSDKAppID;
		/// <summary>
		/// Same pattern again; the JNI signature ()Ljava/lang/String; must match the Java getter
		/// exactly, or GetMethodID fails at the first read.
		/// </summary>
		public string? SDKAppID {
			get {
				if (id_getSDKAppID == IntPtr.Zero)
					id_getSDKAppID = JNIEnv.GetMethodID (class_ref, "getSDKAppID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSDKAppID), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSDKEphemeralPublicKey;
#pragma warning disable 0169
		static Delegate GetGetSDKEphemeralPublicKeyHandler () => cb_getSDKEphemeralPublicKey ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKEphemeralPublicKey);

		static IntPtr n_GetSDKEphemeralPublicKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SDKEphemeralPublicKey);
		}
#pragma warning restore 0169

		IntPtr id_getSDKEphemeralPublicKey;
		/// <summary>
		/// Reads getSDKEphemeralPublicKey as a plain string; no parsing or conversion happens on
		/// the managed side.
		/// </summary>
		public string? SDKEphemeralPublicKey {
			get {
				if (id_getSDKEphemeralPublicKey == IntPtr.Zero)
					id_getSDKEphemeralPublicKey = JNIEnv.GetMethodID (class_ref, "getSDKEphemeralPublicKey", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSDKEphemeralPublicKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSDKReferenceNumber;
#pragma warning disable 0169
		static Delegate GetGetSDKReferenceNumberHandler () => cb_getSDKReferenceNumber ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKReferenceNumber);

		static IntPtr n_GetSDKReferenceNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SDKReferenceNumber);
		}
#pragma warning restore 0169

		IntPtr id_getSDKReferenceNumber;
		/// <summary>
		/// Same cached-ID getter, reading getSDKReferenceNumber.
		/// </summary>
		public string? SDKReferenceNumber {
			get {
				if (id_getSDKReferenceNumber == IntPtr.Zero)
					id_getSDKReferenceNumber = JNIEnv.GetMethodID (class_ref, "getSDKReferenceNumber", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSDKReferenceNumber), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSDKTransactionID;
#pragma warning disable 0169
		static Delegate GetGetSDKTransactionIDHandler () => cb_getSDKTransactionID ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKTransactionID);

		static IntPtr n_GetSDKTransactionID (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SDKTransactionID);
		}
#pragma warning restore 0169

		IntPtr id_getSDKTransactionID;
		/// <summary>
		/// The last of the six getters follows the same steps: resolve and cache the ID once, call
		/// through JNI, and copy the result into a managed string.
		/// </summary>
		public string? SDKTransactionID {
			get {
				if (id_getSDKTransactionID == IntPtr.Zero)
					id_getSDKTransactionID = JNIEnv.GetMethodID (class_ref, "getSDKTransactionID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSDKTransactionID), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
