/*
 * Lets managed code call a Java service object through the IStripeThreeDs2Service and
 * IThreeDS2Service interfaces, and lets Java call managed implementations of the same members.
 * Each outgoing call looks up its Java method ID once per instance against class_ref, turns
 * managed arguments into JNI values, invokes the method through JNIEnv, then frees the local
 * references it created. Incoming calls enter through the static n_ methods, whose delegates are
 * built lazily by the matching Get...Handler methods and cached in static cb_ fields. class_ref is
 * acquired in the constructor, is needed by every outgoing call, and is released in Dispose.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Com.Stripe.Android.Velritec.Service {

	/// <summary>
	/// DoNotGenerateAcw tells the Android build not to emit a Java wrapper class for this type,
	/// because the Java class named here already exists and this type only wraps instances of it.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/velritec/service/StripeThreeDs2Service", DoNotGenerateAcw=true)]
	internal class IStripeThreeDs2ServiceInvoker : global::Java.Lang.Object, global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service, global::Com.Stripe.Android.Velritec.Service.IThreeDS2Service {

		/// <summary>
		/// Shared by all instances; binds the JNI name of the Java service type to this managed
		/// type so the runtime can resolve the peer type and its members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/service/StripeThreeDs2Service", typeof (IStripeThreeDs2ServiceInvoker));

		/// <summary>
		/// The interface's own class reference, used only by Validate for the type check; outgoing
		/// calls look methods up on class_ref, the instance's concrete class, instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete runtime class of the wrapped object rather than the interface
		/// class, so base-class lookups see the implementing Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, taken in the constructor and
		/// released in Dispose; all outgoing method-ID lookups depend on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Converts a raw JNI handle into a managed object of the interface type; transfer says
		/// whether ownership of the reference passes to the returned wrapper.
		/// </summary>
		public static Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so an incompatible handle is rejected
		/// before any wrapper state exists. For example, a handle to a plain java.lang.Object makes
		/// IsInstanceOf false and the constructor throws InvalidCastException.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.service.StripeThreeDs2Service"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and resets it to zero, so a second Dispose call skips
		/// the delete; the base class then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid during the current JNI
		/// frame, so it is promoted to a global reference for the wrapper's lifetime and the local
		/// slot is freed right away.
		/// </summary>
		public IStripeThreeDs2ServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The static delegate is shared by all instances; the method ID below is per instance
		/// because it is looked up against that instance's class_ref.
		/// </summary>
		static Delegate cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
		IntPtr id_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate on first request and reuses it afterwards; nothing
		/// in this class calls it directly.
		/// </summary>
		static Delegate GetCreateTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Handler ()
		{
			if (cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_ == null)
				cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZL_L) n_CreateTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_);
			return cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls createTransaction on a managed implementation. Incoming
		/// references use DoNotTransfer because Java still owns them; the result is returned as a
		/// new local reference that Java takes over.
		/// </summary>
		static IntPtr n_CreateTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.ITransaction __ret = __this.CreateTransaction (p0!, p1!, p2, p3!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazy lookup: the first call fetches the method ID and later calls reuse it. In the JNI
		/// signature, Z marks the boolean third argument and the trailing L...; part is the
		/// Transaction return type.
		/// </summary>
		public unsafe global::Com.Stripe.Android.Velritec.Transaction.ITransaction CreateTransaction (string p0, string p1, bool p2, string p3)
		{
			if (id_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_ == IntPtr.Zero)
				id_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createTransaction", "(Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;)Lcom/stripe/android/velritec/transaction/Transaction;");
			// Each NewString creates a local JNI reference that has to stay alive until the Java
			// call returns and is deleted afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The four slots follow the Java parameter order exactly; p2 is passed as a JNI
			// boolean rather than a handle.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			// TransferLocalRef hands the returned local reference to the new managed wrapper, so
			// it is not deleted here.
			global::Com.Stripe.Android.Velritec.Transaction.ITransaction __ret = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.ITransaction> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			// Deleted only after CallObjectMethod, since Java reads the strings during the call;
			// freeing them keeps the thread's local-reference table from filling up across
			// repeated calls.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the seven-argument overload, which also carries a certificate list, a
		/// public key and one more string.
		/// </summary>
		static Delegate cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_Handler ()
		{
			if (cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_ == null)
				cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZLLLL_L) n_CreateTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_);
			return cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java List handle is wrapped as a managed IList of X509Certificate and the PublicKey
		/// handle as IPublicKey, both without taking ownership; the converted values are then
		/// passed to the managed CreateTransaction.
		/// </summary>
		static IntPtr n_CreateTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6)
		{
			global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<Java.Security.Cert.X509Certificate>? p4 = global::Android.Runtime.JavaList<Java.Security.Cert.X509Certificate>.FromJniHandle (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.IPublicKey? p5 = global::Java.Lang.Object.GetObject<Java.Security.IPublicKey> (native_p5, JniHandleOwnership.DoNotTransfer);
			string? p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.ITransaction __ret = __this.CreateTransaction (p0!, p1!, p2, p3!, p4!, p5!, p6!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_;
		/// <summary>
		/// Its method ID field sits just above the signature rather than with the delegate; it is
		/// still cached per instance and filled on first use.
		/// </summary>
		public unsafe global::Com.Stripe.Android.Velritec.Transaction.ITransaction CreateTransaction (string p0, string p1, bool p2, string p3, global::System.Collections.Generic.IList<Java.Security.Cert.X509Certificate>? p4, global::Java.Security.IPublicKey? p5, string p6)
		{
			if (id_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_ == IntPtr.Zero)
				id_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createTransaction", "(Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;Ljava/util/List;Ljava/security/PublicKey;Ljava/lang/String;)Lcom/stripe/android/velritec/transaction/Transaction;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Converts the managed certificate list into a Java List and yields a local reference,
			// which is freed with the strings after the call.
			IntPtr native_p4 = global::Android.Runtime.JavaList<Java.Security.Cert.X509Certificate>.ToLocalJniHandle (p4);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			// A null key is sent as a zero handle, which Java receives as null; otherwise the
			// existing handle is used and no new reference is created, so nothing is deleted for
			// p5.
			__args [5] = new JValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			__args [6] = new JValue (native_p6);
			// Slot indexes 0 to 6 must match the order in the signature looked up above;
			// reordering either one breaks argument matching at the Java side.
			global::Com.Stripe.Android.Velritec.Transaction.ITransaction __ret = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.ITransaction> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_createTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p6);
			return __ret;
		}

		/// <summary>
		/// Backs the read-only SDKVersion property, which maps to the Java getter getSDKVersion.
		/// </summary>
		static Delegate cb_getSDKVersion;
		IntPtr id_getSDKVersion;
#pragma warning disable 0169
		static Delegate GetGetSDKVersionHandler ()
		{
			if (cb_getSDKVersion == null)
				cb_getSDKVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSDKVersion);
			return cb_getSDKVersion;
		}

		/// <summary>
		/// Managed getter called from Java; the string result becomes a new local reference passed
		/// back to the caller.
		/// </summary>
		static IntPtr n_GetSDKVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Service.IThreeDS2Service __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret = __this.SDKVersion;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		public unsafe string? SDKVersion {
			get {
				if (id_getSDKVersion == IntPtr.Zero)
					id_getSDKVersion = JNIEnv.GetMethodID (class_ref, "getSDKVersion", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the returned Java string reference once
				// it has been copied into a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getSDKVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getWarnings;
		IntPtr id_getWarnings;
#pragma warning disable 0169
		static Delegate GetGetWarningsHandler ()
		{
			if (cb_getWarnings == null)
				cb_getWarnings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWarnings);
			return cb_getWarnings;
		}

		/// <summary>
		/// Converts the managed warning list into a Java List local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetWarnings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Service.IThreeDS2Service __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Stripe.Android.Velritec.Init.IWarning>? __ret = __this.Warnings;
			return global::Android.Runtime.JavaList<global::Com.Stripe.Android.Velritec.Init.IWarning>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		public unsafe global::System.Collections.Generic.IList<global::Com.Stripe.Android.Velritec.Init.IWarning>? Warnings {
			get {
				if (id_getWarnings == IntPtr.Zero)
					id_getWarnings = JNIEnv.GetMethodID (class_ref, "getWarnings", "()Ljava/util/List;");
				// Wraps the returned Java List as a managed IList of IWarning and takes ownership
				// of the local reference.
				return global::Android.Runtime.JavaList<Com.Stripe.Android.Velritec.Init.IWarning>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getWarnings), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_cleanup_Landroid_content_Context_;
		IntPtr id_cleanup_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetCleanup_Landroid_content_Context_Handler ()
		{
			if (cb_cleanup_Landroid_content_Context_ == null)
				cb_cleanup_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Cleanup_Landroid_content_Context_);
			return cb_cleanup_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed cleanup call; the Context handle is wrapped without taking ownership and
		/// then forwarded.
		/// </summary>
		static void n_Cleanup_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Service.IThreeDS2Service __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Cleanup (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// A null context is sent as a zero handle; no local references are created here, so
		/// nothing is freed after the call.
		/// </summary>
		public unsafe void Cleanup (global::Android.Content.Context p0)
		{
			if (id_cleanup_Landroid_content_Context_ == IntPtr.Zero)
				id_cleanup_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "cleanup", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_cleanup_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Two-string overload of createTransaction; its delegate and method ID are cached
		/// separately from the longer overloads because each JNI signature has its own ID.
		/// </summary>
		static Delegate cb_createTransaction_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_createTransaction_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateTransaction_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_createTransaction_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CreateTransaction_Ljava_lang_String_Ljava_lang_String_);
			return cb_createTransaction_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both string handles stay owned by Java; only the returned Transaction is handed back as
		/// a fresh local reference.
		/// </summary>
		static IntPtr n_CreateTransaction_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Stripe.Android.Velritec.Service.IThreeDS2Service __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.ITransaction __ret = __this.CreateTransaction (p0!, p1!);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The shortest createTransaction path: two strings in, a Transaction wrapper out, with
		/// both string references freed after the call.
		/// </summary>
		public unsafe global::Com.Stripe.Android.Velritec.Transaction.ITransaction CreateTransaction (string p0, string p1)
		{
			if (id_createTransaction_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_createTransaction_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "createTransaction", "(Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/velritec/transaction/Transaction;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			global::Com.Stripe.Android.Velritec.Transaction.ITransaction __ret = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.ITransaction> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_createTransaction_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Delegate and per-instance method ID for initialize, which takes a context, configuration
		/// parameters, a string and a UI customization object.
		/// </summary>
		static Delegate cb_initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_;
		IntPtr id_initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_;
#pragma warning disable 0169
		static Delegate GetInitialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_Handler ()
		{
			if (cb_initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_ == null)
				cb_initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_Initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_);
			return cb_initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_;
		}

		/// <summary>
		/// Incoming initialize call: the three object handles are wrapped without ownership and the
		/// string is copied before forwarding.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Stripe.Android.Velritec.Service.IThreeDS2Service __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Service.IStripeThreeDs2Service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Init.IConfigParameters? p1 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.IConfigParameters> (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization? p3 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (native_p3, JniHandleOwnership.DoNotTransfer);
			// p1 and p3 are forwarded without a null-forgiving marker, so a null configuration or
			// UI customization from Java reaches Initialize as null.
			__this.Initialize (p0!, p1, p2!, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Only the string argument needs a new local reference; the three object arguments reuse
		/// their existing handles, and null becomes a zero handle.
		/// </summary>
		public unsafe void Initialize (global::Android.Content.Context p0, global::Com.Stripe.Android.Velritec.Init.IConfigParameters p1, string p2, global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization p3)
		{
			if (id_initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_ == IntPtr.Zero)
				id_initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Landroid/content/Context;Lcom/stripe/android/velritec/init/ConfigParameters;Ljava/lang/String;Lcom/stripe/android/velritec/init/ui/UiCustomization;)V");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_initialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_, __args);
			// Freed only after CallVoidMethod returns, since Java may read the string throughout
			// the initialize call.
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}
