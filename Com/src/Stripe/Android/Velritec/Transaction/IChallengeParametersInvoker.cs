/*
 * Presents a Java ChallengeParameters object as a managed IChallengeParameters, with read and
 * write access to four string values. Construction, validation, the cached class reference and
 * Dispose work as in the other invokers: the handle is checked, the object's concrete class is
 * pinned as a global reference, and that reference is freed on disposal. Each value has a getter
 * and a setter. Each resolves its Java method ID against class_ref on first use and then calls it
 * through JNI. One value is exposed as a get and set method pair instead of a property. Paired n_
 * callbacks carry calls from Java into a managed implementation, converting strings in both
 * directions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Transaction {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.velritec.transaction']/interface[@name='ChallengeParameters']"
	[Register ("com/stripe/android/velritec/transaction/ChallengeParameters", DoNotGenerateAcw=true)]
	internal class IChallengeParametersInvoker : global::Java.Lang.Object, IChallengeParameters {
		/// <summary>
		/// Ties the Java interface name to this invoker type; the static class handle used by
		/// Validate comes from here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/transaction/ChallengeParameters", typeof (IChallengeParametersInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class; every getter and setter resolves
		/// its method ID against it, so it must stay valid until Dispose.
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

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		///   Constructs an instance of com.stripe.android.velritec.transaction.ChallengeParameters from the provided JNI Handle.</summary>
		/// <param name="handle">
		///  The JNI handle to use to construct the instance.</param>
		/// <param name="transfer">
		///  The <see cref="T:Android.Runtime.JniHandleOwnership" /> describing how the handle ownership is to be managed.</param>
		public static IChallengeParameters? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return GetObject<IChallengeParameters> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The instance check happens before the base constructor runs, so a mismatched handle
			// throws InvalidCastException and no wrapper is created.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.transaction.ChallengeParameters"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion makes repeated Dispose calls harmless for the class
			// reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChallengeParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global reference so that it outlives the
			// current JNI frame; the local one is then deleted to stay within the local reference
			// table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Lazily created, cached delegate that lets Java call getAcsRefNumber on a managed
		/// implementation.
		/// </summary>
		static Delegate? cb_getAcsRefNumber;
#pragma warning disable 0169
		static Delegate GetGetAcsRefNumberHandler () => cb_getAcsRefNumber ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAcsRefNumber);

		static IntPtr n_GetAcsRefNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AcsRefNumber);
		}
#pragma warning restore 0169

		static Delegate? cb_setAcsRefNumber_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type _JniMarshal_PPL_V matches a callback that takes the environment, the
		/// object and one reference argument, and returns void, as the Java setter does.
		/// </summary>
		static Delegate GetSetAcsRefNumber_Ljava_lang_String_Handler () => cb_setAcsRefNumber_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAcsRefNumber_Ljava_lang_String_);

		static void n_SetAcsRefNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string handle belongs to the Java caller, so DoNotTransfer copies it without
			// deleting the reference.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AcsRefNumber = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each property keeps separate cached IDs for its getter and setter, because the two Java
		/// methods have different names and signatures.
		/// </summary>
		IntPtr id_getAcsRefNumber;
		IntPtr id_setAcsRefNumber_Ljava_lang_String_;
		public unsafe string? AcsRefNumber {
			get {
				if (id_getAcsRefNumber == IntPtr.Zero)
					id_getAcsRefNumber = JNIEnv.GetMethodID (class_ref, "getAcsRefNumber", "()Ljava/lang/String;");
				// TransferLocalRef hands the returned local reference to GetString, which frees it
				// after copying the text.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAcsRefNumber), JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter resolves its own ID with signature (Ljava/lang/String;)V, separately
				// from the getter's ID.
				if (id_setAcsRefNumber_Ljava_lang_String_ == IntPtr.Zero)
					id_setAcsRefNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAcsRefNumber", "(Ljava/lang/String;)V");
				// The managed string is copied into a new Java string; the local reference created
				// here belongs to this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				// A one-element JValue array is built on the stack to hold the single argument for
				// CallVoidMethod.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAcsRefNumber_Ljava_lang_String_, __args);
				// Once the call returns, the argument string's local reference is deleted, so
				// repeated sets do not build up local references in the same frame.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getAcsSignedContent;
#pragma warning disable 0169
		/// <summary>
		/// Same callback setup as for AcsRefNumber, for getAcsSignedContent.
		/// </summary>
		static Delegate GetGetAcsSignedContentHandler () => cb_getAcsSignedContent ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAcsSignedContent);

		static IntPtr n_GetAcsSignedContent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AcsSignedContent);
		}
#pragma warning restore 0169

		static Delegate? cb_setAcsSignedContent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAcsSignedContent_Ljava_lang_String_Handler () => cb_setAcsSignedContent_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAcsSignedContent_Ljava_lang_String_);

		static void n_SetAcsSignedContent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Assigning the property on the managed object sends the Java call on to the managed
			// implementation's setter.
			__this.AcsSignedContent = p0;
		}
#pragma warning restore 0169

		IntPtr id_getAcsSignedContent;
		IntPtr id_setAcsSignedContent_Ljava_lang_String_;
		/// <summary>
		/// AcsSignedContent follows the same get and set steps as AcsRefNumber: a lazily resolved
		/// ID, a JNI call, and cleanup of the local reference on set.
		/// </summary>
		public unsafe string? AcsSignedContent {
			get {
				if (id_getAcsSignedContent == IntPtr.Zero)
					id_getAcsSignedContent = JNIEnv.GetMethodID (class_ref, "getAcsSignedContent", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAcsSignedContent), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAcsSignedContent_Ljava_lang_String_ == IntPtr.Zero)
					id_setAcsSignedContent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAcsSignedContent", "(Ljava/lang/String;)V");
				// The same conversion as in the AcsRefNumber setter; the local reference is
				// deleted after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAcsSignedContent_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getAcsTransactionID;
#pragma warning disable 0169
		static Delegate GetGetAcsTransactionIDHandler () => cb_getAcsTransactionID ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAcsTransactionID);

		static IntPtr n_GetAcsTransactionID (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AcsTransactionID);
		}
#pragma warning restore 0169

		static Delegate? cb_setAcsTransactionID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAcsTransactionID_Ljava_lang_String_Handler () => cb_setAcsTransactionID_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAcsTransactionID_Ljava_lang_String_);

		static void n_SetAcsTransactionID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AcsTransactionID = p0;
		}
#pragma warning restore 0169

		IntPtr id_getAcsTransactionID;
		IntPtr id_setAcsTransactionID_Ljava_lang_String_;
		/// <summary>
		/// AcsTransactionID repeats the property pattern, with Java methods getAcsTransactionID and
		/// setAcsTransactionID.
		/// </summary>
		public unsafe string? AcsTransactionID {
			get {
				if (id_getAcsTransactionID == IntPtr.Zero)
					id_getAcsTransactionID = JNIEnv.GetMethodID (class_ref, "getAcsTransactionID", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAcsTransactionID), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAcsTransactionID_Ljava_lang_String_ == IntPtr.Zero)
					id_setAcsTransactionID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAcsTransactionID", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAcsTransactionID_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_get3DSServerTransactionID;
#pragma warning disable 0169
		static Delegate GetGet3DSServerTransactionIDHandler () => cb_get3DSServerTransactionID ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get3DSServerTransactionID);

		static IntPtr n_Get3DSServerTransactionID (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This callback calls the managed method Get3DSServerTransactionID instead of a
			// property, because this value is exposed as a method pair.
			return JNIEnv.NewString (__this.Get3DSServerTransactionID ());
		}
#pragma warning restore 0169

		IntPtr id_get3DSServerTransactionID;
		/// <summary>
		/// Works like the property getters: the ID is cached on first call, and the returned Java
		/// string is copied and its local reference freed.
		/// </summary>
		public unsafe string? Get3DSServerTransactionID ()
		{
			if (id_get3DSServerTransactionID == IntPtr.Zero)
				id_get3DSServerTransactionID = JNIEnv.GetMethodID (class_ref, "get3DSServerTransactionID", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get3DSServerTransactionID), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_set3DSServerTransactionID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSet3DSServerTransactionID_Ljava_lang_String_Handler () => cb_set3DSServerTransactionID_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set3DSServerTransactionID_Ljava_lang_String_);

		static void n_Set3DSServerTransactionID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Transaction.IChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Java's set3DSServerTransactionID is sent on to the managed Set3DSServerTransactionID
			// method on the resolved object.
			__this.Set3DSServerTransactionID (p0);
		}
#pragma warning restore 0169

		IntPtr id_set3DSServerTransactionID_Ljava_lang_String_;
		/// <summary>
		/// Matches the property setters: creates a Java string, passes it as the single argument,
		/// and deletes its local reference after the call.
		/// </summary>
		public unsafe void Set3DSServerTransactionID (string? p0)
		{
			if (id_set3DSServerTransactionID_Ljava_lang_String_ == IntPtr.Zero)
				id_set3DSServerTransactionID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set3DSServerTransactionID", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_set3DSServerTransactionID_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
