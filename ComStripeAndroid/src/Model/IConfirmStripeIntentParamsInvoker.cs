/*
 * Lets managed code call a Java object that implements the ConfirmStripeIntentParams interface
 * through JNI, and routes calls from Java back to a managed implementation. The constructor checks
 * the handle's type and keeps a global reference to the object's runtime class. Each wrapper
 * method looks up its Java method ID against that class on first use and then calls it on the
 * object's handle. The static n_ methods go the other way: they find the managed object behind a
 * Java reference, call its member and turn the result into a JNI handle. The Get…Handler methods
 * build and cache the delegates that wrap those n_ methods.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model {

	[global::Android.Runtime.Register ("com/stripe/android/model/ConfirmStripeIntentParams", DoNotGenerateAcw=true)]
	internal class IConfirmStripeIntentParamsInvoker : global::Java.Lang.Object, global::Com.Stripe.Android.Model.IConfirmStripeIntentParams {

		/// <summary>
		/// Shared by every instance; java_class_ref resolves to the interface class itself, while
		/// class_ref holds each object's concrete class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/ConfirmStripeIntentParams", typeof (IConfirmStripeIntentParamsInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's own class, so lookups resolve against the concrete Java type rather
		/// than the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static global::Com.Stripe.Android.Model.IConfirmStripeIntentParams GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.IConfirmStripeIntentParams> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a mismatched object throws
		/// InvalidCastException before any wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				          global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.model.ConfirmStripeIntentParams"));
			return handle;
		}
		
		/// <summary>
		/// Releases the global class reference once and zeroes the field, so a second Dispose call
		/// does not delete the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConfirmStripeIntentParamsInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid for the current JNI
			// call; it is promoted to a global reference and the local one is freed right away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getClientSecret;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call and returns the same instance afterwards.
		/// </summary>
		static Delegate GetGetClientSecretHandler ()
		{
			if (cb_getClientSecret == null)
				cb_getClientSecret = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClientSecret);
			return cb_getClientSecret;
		}

		/// <summary>
		/// DoNotTransfer leaves the caller's reference with Java; the string goes back as a new
		/// local reference that the caller owns.
		/// </summary>
		static IntPtr n_GetClientSecret (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Model.IConfirmStripeIntentParams __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.IConfirmStripeIntentParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.ClientSecret);
		}
#pragma warning restore 0169

		IntPtr id_getClientSecret;
		public unsafe string ClientSecret {
			get {
				// The method ID is cached per instance, because each instance may have a different
				// concrete class_ref.
				if (id_getClientSecret == IntPtr.Zero)
					id_getClientSecret = JNIEnv.GetMethodID (class_ref, "getClientSecret", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the local reference that the call
				// returned after it reads the string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getClientSecret), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_shouldUseStripeSdk;
#pragma warning disable 0169
		static Delegate GetShouldUseStripeSdkHandler ()
		{
			if (cb_shouldUseStripeSdk == null)
				cb_shouldUseStripeSdk = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldUseStripeSdk);
			return cb_shouldUseStripeSdk;
		}

		static bool n_ShouldUseStripeSdk (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Model.IConfirmStripeIntentParams __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.IConfirmStripeIntentParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldUseStripeSdk ();
		}
#pragma warning restore 0169

		IntPtr id_shouldUseStripeSdk;
		public unsafe bool ShouldUseStripeSdk ()
		{
			if (id_shouldUseStripeSdk == IntPtr.Zero)
				id_shouldUseStripeSdk = JNIEnv.GetMethodID (class_ref, "shouldUseStripeSdk", "()Z");
			return JNIEnv.CallBooleanMethod  (Handle, id_shouldUseStripeSdk);
		}

		static Delegate cb_toParamMap;
#pragma warning disable 0169
		static Delegate GetToParamMapHandler ()
		{
			if (cb_toParamMap == null)
				cb_toParamMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToParamMap);
			return cb_toParamMap;
		}

		static IntPtr n_ToParamMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Model.IConfirmStripeIntentParams __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.IConfirmStripeIntentParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed dictionary into a Java Map handle that Java receives as a local
			// reference.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.ToParamMap ());
		}
#pragma warning restore 0169

		IntPtr id_toParamMap;
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ToParamMap ()
		{
			if (id_toParamMap == IntPtr.Zero)
				id_toParamMap = JNIEnv.GetMethodID (class_ref, "toParamMap", "()Ljava/util/Map;");
			// FromJniHandle wraps the returned java.util.Map and takes ownership of its local
			// reference.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_toParamMap), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_withShouldUseStripeSdk_Z;
#pragma warning disable 0169
		static Delegate GetWithShouldUseStripeSdk_ZHandler ()
		{
			if (cb_withShouldUseStripeSdk_Z == null)
				cb_withShouldUseStripeSdk_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithShouldUseStripeSdk_Z);
			return cb_withShouldUseStripeSdk_Z;
		}

		static IntPtr n_WithShouldUseStripeSdk_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Stripe.Android.Model.IConfirmStripeIntentParams __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.IConfirmStripeIntentParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned params object goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.WithShouldUseStripeSdk (p0));
		}
#pragma warning restore 0169

		IntPtr id_withShouldUseStripeSdk_Z;
		public unsafe global::Com.Stripe.Android.Model.IConfirmStripeIntentParams WithShouldUseStripeSdk (bool p0)
		{
			if (id_withShouldUseStripeSdk_Z == IntPtr.Zero)
				id_withShouldUseStripeSdk_Z = JNIEnv.GetMethodID (class_ref, "withShouldUseStripeSdk", "(Z)Lcom/stripe/android/model/ConfirmStripeIntentParams;");
			// Java arguments are passed as a JValue array; one stack slot holds the boolean, which
			// is enough for this single-argument call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.IConfirmStripeIntentParams> (JNIEnv.CallObjectMethod  (Handle, id_withShouldUseStripeSdk_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
