/*
 * Wraps an existing Java class that holds four string values for a transaction challenge (ACS
 * reference number, ACS signed content, ACS transaction ID, 3DS server transaction ID) and
 * implements IChallengeParameters. Each value works in two directions. Managed code reads or
 * writes it by calling the Java getter or setter over JNI. Java code that calls those methods on a
 * managed subclass reaches a static n_ callback, which forwards to the virtual C# member so
 * overrides run. All instances share the static _members table, which resolves the Java class and
 * caches method IDs. Every accessor needs a live Java handle, which one of the two constructors
 * sets.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Transaction {

	/// <summary>
	/// DoNotGenerateAcw=true binds this class to the named Java class without emitting a Java
	/// wrapper type, since the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/velritec/transaction/StripeChallengeParameters", DoNotGenerateAcw=true)]
	public class StripeChallengeParameters : global::Java.Lang.Object, global::Com.Stripe.Android.Velritec.Transaction.IChallengeParameters {

		/// <summary>
		/// Built once per type and keyed by the JNI class name; the "name.signature" strings used
		/// below are its lookup keys, so each Java method ID is resolved on first use and then
		/// reused.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/stripe/android/velritec/transaction/StripeChallengeParameters", typeof (StripeChallengeParameters));

		/// <summary>
		/// Raw jclass handle of the bound Java class, for internal code that needs the class rather
		/// than an instance.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding level stands for, so the base can tell a plain instance from a
		/// managed subclass.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected StripeChallengeParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StripeChallengeParameters () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side is creating this object and has already bound
			// an instance to it, so creating a second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance yields a local reference to the new Java object. SetHandle
			// adopts it, and TransferLocalRef releases that local reference once the wrapper holds
			// its own. FinishCreateInstance then completes construction with the ()V constructor,
			// so these three calls must stay in this order.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Filled on first request and then reused, so the same delegate is handed to JNI every
		/// time and stays rooted by this static field while Java can call it.
		/// </summary>
		static Delegate cb_getAcsRefNumber;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third argument of the getter's
		/// Register attribute, not through any C# call.
		/// </summary>
		static Delegate GetGetAcsRefNumberHandler ()
		{
			if (cb_getAcsRefNumber == null)
				cb_getAcsRefNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAcsRefNumber);
			return cb_getAcsRefNumber;
		}

		/// <summary>
		/// Entry point for Java calls to getAcsRefNumber. DoNotTransfer looks up the managed peer
		/// without taking ownership of native__this. The value comes from the virtual property, so
		/// a subclass override decides it, and it goes back to Java as a new local string (null
		/// stays null).
		/// </summary>
		static IntPtr n_GetAcsRefNumber (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AcsRefNumber);
		}
#pragma warning restore 0169

		static Delegate cb_setAcsRefNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAcsRefNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setAcsRefNumber_Ljava_lang_String_ == null)
				cb_setAcsRefNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAcsRefNumber_Ljava_lang_String_);
			return cb_setAcsRefNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls to setAcsRefNumber arrive here. The Java string is copied into a managed
		/// string without consuming the caller's reference and then passed to the virtual setter.
		/// </summary>
		static void n_SetAcsRefNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AcsRefNumber = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter converts the returned local reference with TransferLocalRef, which frees it
		/// after the copy. The setter makes a temporary jstring (IntPtr.Zero for null) and deletes
		/// it in finally, so it is freed even if the Java call throws.
		/// </summary>
		public virtual unsafe string AcsRefNumber {
			[Register ("getAcsRefNumber", "()Ljava/lang/String;", "GetGetAcsRefNumberHandler")]
			get {
				const string __id = "getAcsRefNumber.()Ljava/lang/String;";

				// JniPeerMembers picks virtual or non-virtual dispatch by the runtime type of
				// this, so a managed override that calls base reaches the Java implementation
				// instead of looping back through n_GetAcsRefNumber.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAcsRefNumber", "(Ljava/lang/String;)V", "GetSetAcsRefNumber_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setAcsRefNumber.(Ljava/lang/String;)V";
				try {
					// A single argument slot on the stack; it lives only for this call and needs
					// no cleanup.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// AcsSignedContent uses the same cached-delegate, callback and accessor pattern as
		/// AcsRefNumber, with its own method-ID keys.
		/// </summary>
		static Delegate cb_getAcsSignedContent;
#pragma warning disable 0169
		static Delegate GetGetAcsSignedContentHandler ()
		{
			if (cb_getAcsSignedContent == null)
				cb_getAcsSignedContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAcsSignedContent);
			return cb_getAcsSignedContent;
		}

		/// <summary>
		/// The property read here is virtual, so an override of AcsSignedContent answers Java
		/// callers too.
		/// </summary>
		static IntPtr n_GetAcsSignedContent (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AcsSignedContent);
		}
#pragma warning restore 0169

		static Delegate cb_setAcsSignedContent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAcsSignedContent_Ljava_lang_String_Handler ()
		{
			if (cb_setAcsSignedContent_Ljava_lang_String_ == null)
				cb_setAcsSignedContent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAcsSignedContent_Ljava_lang_String_);
			return cb_setAcsSignedContent_Ljava_lang_String_;
		}

		static void n_SetAcsSignedContent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AcsSignedContent = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// A null value crosses JNI as a null jstring in both directions.
		/// </summary>
		public virtual unsafe string AcsSignedContent {
			[Register ("getAcsSignedContent", "()Ljava/lang/String;", "GetGetAcsSignedContentHandler")]
			get {
				const string __id = "getAcsSignedContent.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAcsSignedContent", "(Ljava/lang/String;)V", "GetSetAcsSignedContent_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setAcsSignedContent.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// AcsTransactionID follows the same two-way pattern; only the Java method names differ.
		/// </summary>
		static Delegate cb_getAcsTransactionID;
#pragma warning disable 0169
		static Delegate GetGetAcsTransactionIDHandler ()
		{
			if (cb_getAcsTransactionID == null)
				cb_getAcsTransactionID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAcsTransactionID);
			return cb_getAcsTransactionID;
		}

		static IntPtr n_GetAcsTransactionID (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AcsTransactionID);
		}
#pragma warning restore 0169

		static Delegate cb_setAcsTransactionID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAcsTransactionID_Ljava_lang_String_Handler ()
		{
			if (cb_setAcsTransactionID_Ljava_lang_String_ == null)
				cb_setAcsTransactionID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAcsTransactionID_Ljava_lang_String_);
			return cb_setAcsTransactionID_Ljava_lang_String_;
		}

		/// <summary>
		/// The managed peer and the string are resolved before the setter runs, and neither
		/// reference is owned or deleted here.
		/// </summary>
		static void n_SetAcsTransactionID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AcsTransactionID = p0;
		}
#pragma warning restore 0169

		public virtual unsafe string AcsTransactionID {
			[Register ("getAcsTransactionID", "()Ljava/lang/String;", "GetGetAcsTransactionIDHandler")]
			get {
				const string __id = "getAcsTransactionID.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAcsTransactionID", "(Ljava/lang/String;)V", "GetSetAcsTransactionID_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setAcsTransactionID.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_get3DSServerTransactionID;
#pragma warning disable 0169
		/// <summary>
		/// This handler name is the one the get3DSServerTransactionID Register attribute refers to.
		/// </summary>
		static Delegate GetGet3DSServerTransactionIDHandler ()
		{
			if (cb_get3DSServerTransactionID == null)
				cb_get3DSServerTransactionID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get3DSServerTransactionID);
			return cb_get3DSServerTransactionID;
		}

		static IntPtr n_Get3DSServerTransactionID (IntPtr jnienv, IntPtr native__this)
		{
			// Unlike the other three values, this one is reached through the virtual method
			// Get3DSServerTransactionID rather than a property.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Get3DSServerTransactionID ());
		}
#pragma warning restore 0169

		/// <summary>
		/// A C# identifier cannot begin with a digit, and this value is exposed as a Get/Set method
		/// pair rather than a property.
		/// </summary>
		[Register ("get3DSServerTransactionID", "()Ljava/lang/String;", "GetGet3DSServerTransactionIDHandler")]
		public virtual unsafe string Get3DSServerTransactionID ()
		{
			const string __id = "get3DSServerTransactionID.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_set3DSServerTransactionID_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSet3DSServerTransactionID_Ljava_lang_String_Handler ()
		{
			if (cb_set3DSServerTransactionID_Ljava_lang_String_ == null)
				cb_set3DSServerTransactionID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set3DSServerTransactionID_Ljava_lang_String_);
			return cb_set3DSServerTransactionID_Ljava_lang_String_;
		}

		static void n_Set3DSServerTransactionID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Set3DSServerTransactionID (p0);
		}
#pragma warning restore 0169

		[Register ("set3DSServerTransactionID", "(Ljava/lang/String;)V", "GetSet3DSServerTransactionID_Ljava_lang_String_Handler")]
		public virtual unsafe void Set3DSServerTransactionID (string p0)
		{
			const string __id = "set3DSServerTransactionID.(Ljava/lang/String;)V";
			// NewString runs before the try, so if it throws there is no local reference to
			// delete; once it succeeds, finally always releases it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
