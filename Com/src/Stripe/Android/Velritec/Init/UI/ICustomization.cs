/*
 * Exposes two Java UI customization types to C# as interfaces, along with invoker classes that
 * wrap a Java object handle so that interface calls reach the Java methods through JNI. Each
 * invoker checks the handle's Java class while it is being constructed and keeps a global
 * reference to the object's own class. It resolves each Java method ID on first use and caches it
 * in an instance field. In the other direction, static n_ methods map a Java 'this' to its managed
 * peer and read or write the matching property, and handler getters wrap those methods in
 * delegates built once and kept in static fields. The label invoker implements the base
 * Customization members again against its own class reference instead of inheriting them.
 */
using System;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Init.UI {

	/// <summary>
	/// <para>Customization for UI elements.</para>
	/// </summary>
	/// <java-name>com/stripe/android/velritec/init/ui/Customization</java-name>
	public interface ICustomization  : global::Android.Runtime.IJavaObject {

		/// <java-name>getTextColor</java-name>
		string TextColor { get; set; }

		/// <java-name>getTextFontName</java-name>
		string TextFontName { get; set; }

		/// <java-name>getTextFontSize</java-name>
		int TextFontSize { get; set; }
	}

	/// <summary>
	/// <para>Customization for specifically label elements.</para>
	/// </summary>
	/// <java-name>com/stripe/android/velritec/init/ui/LabelCustomization</java-name>
	public interface ILabelCustomization : ICustomization {

		/// <java-name>getHeadingTextColor</java-name>
		string HeadingTextColor { get; set; }

		/// <java-name>getHeadingTextFontName</java-name>
		string HeadingTextFontName { get; set; }

		/// <java-name>getHeadingTextFontSize</java-name>
		int HeadingTextFontSize { get; set; }
	}
}

namespace Com.Stripe.Android.Velritec.Init.UI {

	/// <summary>
	/// <para>Customization for UI elements.</para>
	/// </summary>
	/// <java-name>com/stripe/android/velritec/init/ui/Customization</java-name>
	[global::Android.Runtime.Register ("com/stripe/android/velritec/init/ui/Customization", DoNotGenerateAcw=true)]
	internal class ICustomizationInvoker : global::Java.Lang.Object, ICustomization {

		/// <summary>
		/// Global reference to the Java class of the wrapped object, taken in the constructor and
		/// released in Dispose. Every method ID below is looked up against it, so it must stay
		/// valid while any property is in use.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Handle of the Java class named in _members, which is the type Validate requires every
		/// wrapped handle to be an instance of. It can differ from class_ref, which is the wrapped
		/// object's actual and possibly more derived class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime the single shared member table declared at the end of this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's runtime class, taken from class_ref, rather than the
		/// interface's declared class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer for a raw handle under the ownership rule given by transfer.
		/// The 'new' modifier hides the base GetObject with a version typed to this interface.
		/// </summary>
		public static new ICustomization? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICustomization> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the base class takes the handle. A handle
		/// whose Java object is not a Customization throws InvalidCastException naming both
		/// classes, and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.init.ui.Customization"));
			// The handle is returned unchanged so it can be passed straight on to the base
			// constructor.
			return handle;
		}

		/// <summary>
		/// Frees the class global reference before the base class releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing class_ref after the delete means a second Dispose finds IntPtr.Zero and
			// skips the delete, so the same reference is never freed twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle is validated in the base-call expression, so a handle of the wrong class
		/// fails before this object owns it.
		/// </summary>
		public ICustomizationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only for the current native
			// frame.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// It is promoted to a global reference so the class survives across later property
			// calls made on other frames.
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The local reference is deleted right away so repeated construction does not fill the
			// local reference table.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed getTextColor calls. It stays null until its handler
		/// getter first runs.
		/// </summary>
		static Delegate? cb_getTextColor;
		/// <summary>
		/// Builds the delegate around n_GetTextColor on the first call and returns that same
		/// instance on every later call.
		/// </summary>
		static Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor == null)
				cb_getTextColor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextColor);
			return cb_getTextColor;
		}

		/// <summary>
		/// Maps the Java 'this' to its managed peer without taking ownership of the handle
		/// (DoNotTransfer). The property's value is then turned into a new Java string, and its
		/// local reference is returned to the Java caller.
		/// </summary>
		static IntPtr n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<ICustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.TextColor);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed setTextColor calls, created lazily like
		/// cb_getTextColor.
		/// </summary>
		static Delegate? cb_setTextColor_Ljava_lang_String_;
		static Delegate GetSetTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_setTextColor_Ljava_lang_String_ == null)
				cb_setTextColor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextColor_Ljava_lang_String_);
			return cb_setTextColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Both the receiver and the string argument are read with DoNotTransfer, because their
		/// local references belong to the calling JNI frame and must not be freed here.
		/// </summary>
		static void n_SetTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.ICustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ICustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.TextColor = p0;
		}

		/// <summary>
		/// Per-instance method ID cache. A value of IntPtr.Zero means the ID has not been looked up
		/// yet, so each ID is resolved at most once per wrapper unless the lookup returns zero.
		/// </summary>
		IntPtr id_getTextColor;
		IntPtr id_setTextColor_Ljava_lang_String_;

		/// <summary>
		/// Forwards to the Java getter and setter on the wrapped object.
		/// </summary>
		public unsafe string? TextColor {
			get {
				if (id_getTextColor == IntPtr.Zero)
					id_getTextColor = JNIEnv.GetMethodID (class_ref, "getTextColor", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference. TransferLocalRef lets GetString free
				// it after copying the text, so no reference is left behind.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTextColor), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				// The setter's ID is cached separately from the getter's, so a wrapper that is
				// only ever read never looks up setTextColor.
				if (id_setTextColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setTextColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTextColor", "(Ljava/lang/String;)V");
				// The managed string becomes a Java string local reference, which is passed as the
				// single argument.
				IntPtr native_value = JNIEnv.NewString (value);
				// One-element argument buffer on the stack, matching the single parameter in the
				// signature (Ljava/lang/String;)V.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setTextColor_Ljava_lang_String_, __args);
				// The argument's local reference is deleted after the call so that repeated sets
				// do not exhaust the local reference table.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed getTextFontName calls, built on first request.
		/// </summary>
		static Delegate? cb_getTextFontName;
		static Delegate GetGetTextFontNameHandler ()
		{
			if (cb_getTextFontName == null)
				cb_getTextFontName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextFontName);
			return cb_getTextFontName;
		}

		/// <summary>
		/// Same mapping as n_GetTextColor, but it reads TextFontName and returns it as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetTextFontName (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<ICustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.TextFontName);
		}

		static Delegate? cb_setTextFontName_Ljava_lang_String_;
		static Delegate GetSetTextFontName_Ljava_lang_String_Handler ()
		{
			if (cb_setTextFontName_Ljava_lang_String_ == null)
				cb_setTextFontName_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextFontName_Ljava_lang_String_);
			return cb_setTextFontName_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument into a managed string without taking ownership, then
		/// assigns it to the peer's TextFontName.
		/// </summary>
		static void n_SetTextFontName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.ICustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ICustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.TextFontName = p0;
		}

		/// <summary>
		/// Lazily resolved IDs for getTextFontName and setTextFontName on class_ref.
		/// </summary>
		IntPtr id_getTextFontName;
		IntPtr id_setTextFontName_Ljava_lang_String_;

		/// <summary>
		/// Same JNI pattern as TextColor: look up the ID on first use, call through Handle, and
		/// free or transfer each string local reference.
		/// </summary>
		public unsafe string? TextFontName {
			get {
				if (id_getTextFontName == IntPtr.Zero)
					id_getTextFontName = JNIEnv.GetMethodID (class_ref, "getTextFontName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTextFontName), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setTextFontName_Ljava_lang_String_ == IntPtr.Zero)
					id_setTextFontName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTextFontName", "(Ljava/lang/String;)V");
				// Creates the local reference that is deleted after CallVoidMethod returns.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setTextFontName_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for the int getter. It uses the _JniMarshal_PP_I shape because the value
		/// comes back as a plain int.
		/// </summary>
		static Delegate? cb_getTextFontSize;
		static Delegate GetGetTextFontSizeHandler ()
		{
			if (cb_getTextFontSize == null)
				cb_getTextFontSize = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextFontSize);
			return cb_getTextFontSize;
		}

		/// <summary>
		/// The int is returned directly with no string conversion, so no JNI reference is created.
		/// </summary>
		static int n_GetTextFontSize (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ICustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.TextFontSize;
		}

		static Delegate? cb_setTextFontSize_I;
		static Delegate GetSetTextFontSize_IHandler ()
		{
			if (cb_setTextFontSize_I == null)
				cb_setTextFontSize_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextFontSize_I);
			return cb_setTextFontSize_I;
		}

		/// <summary>
		/// The int argument arrives by value and is assigned as it is, so there is no argument
		/// handle to read or release.
		/// </summary>
		static void n_SetTextFontSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<ICustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.TextFontSize = p0;
		}

		/// <summary>
		/// Lazily resolved IDs for the int getter "()I" and the int setter "(I)V".
		/// </summary>
		IntPtr id_getTextFontSize;
		IntPtr id_setTextFontSize_I;

		/// <summary>
		/// Because the value is an int, the JValue carries it directly. There is no local reference
		/// to create or delete, unlike in the string setters.
		/// </summary>
		public unsafe int TextFontSize {
			get {
				if (id_getTextFontSize == IntPtr.Zero)
					id_getTextFontSize = JNIEnv.GetMethodID (class_ref, "getTextFontSize", "()I");
				// CallIntMethod returns the Java int unchanged; for example, a Java value of 14
				// reads back as 14.
				return JNIEnv.CallIntMethod (Handle, id_getTextFontSize);
			}
			set {
				if (id_setTextFontSize_I == IntPtr.Zero)
					id_setTextFontSize_I = JNIEnv.GetMethodID (class_ref, "setTextFontSize", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTextFontSize_I, __args);
			}
		}

		/// <summary>
		/// Binds the Java class name to this invoker type, and java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it. As a static readonly field, it is set when the type
		/// initializes, before any constructor or Validate call uses it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/stripe/android/velritec/init/ui/Customization", typeof (ICustomizationInvoker));
	}

	/// <summary>
	/// <para>Customization for specifically label elements.</para>
	/// </summary>
	/// <java-name>com/stripe/android/velritec/init/ui/LabelCustomization</java-name>
	[global::Android.Runtime.Register ("com/stripe/android/velritec/init/ui/LabelCustomization", DoNotGenerateAcw=true)]
	internal class ILabelCustomizationInvoker : global::Java.Lang.Object, ILabelCustomization {

		/// <summary>
		/// Global reference to the wrapped object's own class. The heading IDs and the base
		/// Customization IDs are all resolved against it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Handle of LabelCustomization. Validate checks against it, so a handle that is only a
		/// plain Customization is rejected here.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the LabelCustomization member table declared at the end of this class.
		/// </summary>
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
		/// Hides the base GetObject with a version that returns the label interface for a raw
		/// handle.
		/// </summary>
		public static new ILabelCustomization? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILabelCustomization> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before the base constructor runs if the Java object is not a
		/// LabelCustomization.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.init.ui.LabelCustomization"));
			return handle;
		}

		/// <summary>
		/// Releases the class global reference first and zeroes it, so a repeated Dispose skips the
		/// delete before the base class releases the handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Same construction sequence as ICustomizationInvoker: validate, take the object's class
		/// as a local reference, promote it to global, and delete the local one.
		/// </summary>
		public ILabelCustomizationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed getHeadingTextColor calls, created on first request
		/// and reused afterwards.
		/// </summary>
		static Delegate? cb_getHeadingTextColor;
		static Delegate GetGetHeadingTextColorHandler ()
		{
			if (cb_getHeadingTextColor == null)
				cb_getHeadingTextColor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHeadingTextColor);
			return cb_getHeadingTextColor;
		}

		/// <summary>
		/// Resolves the peer as ILabelCustomization without taking ownership, and returns
		/// HeadingTextColor as a new Java string.
		/// </summary>
		static IntPtr n_GetHeadingTextColor (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.HeadingTextColor);
		}

		static Delegate? cb_setHeadingTextColor_Ljava_lang_String_;
		static Delegate GetSetHeadingTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_setHeadingTextColor_Ljava_lang_String_ == null)
				cb_setHeadingTextColor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHeadingTextColor_Ljava_lang_String_);
			return cb_setHeadingTextColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string argument under DoNotTransfer and stores it in the peer's
		/// HeadingTextColor.
		/// </summary>
		static void n_SetHeadingTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.HeadingTextColor = p0;
		}

		/// <summary>
		/// Per-instance IDs for the heading colour accessors. A value of zero means the ID has not
		/// been resolved yet.
		/// </summary>
		IntPtr id_getHeadingTextColor;
		IntPtr id_setHeadingTextColor_Ljava_lang_String_;

		/// <summary>
		/// Calls getHeadingTextColor and setHeadingTextColor on the wrapped object through the
		/// cached IDs.
		/// </summary>
		public unsafe string? HeadingTextColor {
			get {
				if (id_getHeadingTextColor == IntPtr.Zero)
					id_getHeadingTextColor = JNIEnv.GetMethodID (class_ref, "getHeadingTextColor", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHeadingTextColor), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setHeadingTextColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setHeadingTextColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHeadingTextColor", "(Ljava/lang/String;)V");
				// The temporary Java string is deleted after the call, as in the other string
				// setters.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setHeadingTextColor_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed getHeadingTextFontName calls.
		/// </summary>
		static Delegate? cb_getHeadingTextFontName;
		static Delegate GetGetHeadingTextFontNameHandler ()
		{
			if (cb_getHeadingTextFontName == null)
				cb_getHeadingTextFontName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHeadingTextFontName);
			return cb_getHeadingTextFontName;
		}

		static IntPtr n_GetHeadingTextFontName (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.HeadingTextFontName);
		}

		static Delegate? cb_setHeadingTextFontName_Ljava_lang_String_;
		static Delegate GetSetHeadingTextFontName_Ljava_lang_String_Handler ()
		{
			if (cb_setHeadingTextFontName_Ljava_lang_String_ == null)
				cb_setHeadingTextFontName_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHeadingTextFontName_Ljava_lang_String_);
			return cb_setHeadingTextFontName_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string into a managed string and assigns it to
		/// HeadingTextFontName on the peer.
		/// </summary>
		static void n_SetHeadingTextFontName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.HeadingTextFontName = p0;
		}

		IntPtr id_getHeadingTextFontName;
		IntPtr id_setHeadingTextFontName_Ljava_lang_String_;

		/// <summary>
		/// Same lookup-once then call pattern. The getter's returned local reference is freed by
		/// TransferLocalRef.
		/// </summary>
		public unsafe string? HeadingTextFontName {
			get {
				if (id_getHeadingTextFontName == IntPtr.Zero)
					id_getHeadingTextFontName = JNIEnv.GetMethodID (class_ref, "getHeadingTextFontName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHeadingTextFontName), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setHeadingTextFontName_Ljava_lang_String_ == IntPtr.Zero)
					id_setHeadingTextFontName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHeadingTextFontName", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setHeadingTextFontName_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for the heading font size getter, with an int return shape.
		/// </summary>
		static Delegate? cb_getHeadingTextFontSize;
		static Delegate GetGetHeadingTextFontSizeHandler ()
		{
			if (cb_getHeadingTextFontSize == null)
				cb_getHeadingTextFontSize = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeadingTextFontSize);
			return cb_getHeadingTextFontSize;
		}

		static int n_GetHeadingTextFontSize (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.HeadingTextFontSize;
		}

		static Delegate? cb_setHeadingTextFontSize_I;
		static Delegate GetSetHeadingTextFontSize_IHandler ()
		{
			if (cb_setHeadingTextFontSize_I == null)
				cb_setHeadingTextFontSize_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHeadingTextFontSize_I);
			return cb_setHeadingTextFontSize_I;
		}

		/// <summary>
		/// Passes the Java int straight into the peer's HeadingTextFontSize.
		/// </summary>
		static void n_SetHeadingTextFontSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Java.Lang.Object.GetObject<ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.HeadingTextFontSize = p0;
		}

		IntPtr id_getHeadingTextFontSize;
		IntPtr id_setHeadingTextFontSize_I;

		/// <summary>
		/// Int accessors use "()I" and "(I)V". The value goes in a JValue directly, so there is no
		/// reference cleanup.
		/// </summary>
		public unsafe int HeadingTextFontSize {
			get {
				if (id_getHeadingTextFontSize == IntPtr.Zero)
					id_getHeadingTextFontSize = JNIEnv.GetMethodID (class_ref, "getHeadingTextFontSize", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getHeadingTextFontSize);
			}
			set {
				if (id_setHeadingTextFontSize_I == IntPtr.Zero)
					id_setHeadingTextFontSize_I = JNIEnv.GetMethodID (class_ref, "setHeadingTextFontSize", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setHeadingTextFontSize_I, __args);
			}
		}

		/// <summary>
		/// The base Customization members are implemented again here rather than inherited, because
		/// this class derives from Java.Lang.Object and not from ICustomizationInvoker. They
		/// therefore keep their own delegate caches and ID fields.
		/// </summary>
		static Delegate? cb_getTextColor;
		static Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor == null)
				cb_getTextColor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextColor);
			return cb_getTextColor;
		}

		/// <summary>
		/// The peer is fetched as ILabelCustomization and then cast to ICustomization to reach the
		/// inherited TextColor property.
		/// </summary>
		static IntPtr n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (((global::Com.Stripe.Android.Velritec.Init.UI.ICustomization) global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!).TextColor);
		}

		static Delegate? cb_setTextColor_Ljava_lang_String_;
		static Delegate GetSetTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_setTextColor_Ljava_lang_String_ == null)
				cb_setTextColor_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextColor_Ljava_lang_String_);
			return cb_setTextColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Uses the same cast through ICustomization to assign TextColor, with the argument read
		/// under DoNotTransfer.
		/// </summary>
		static void n_SetTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			((global::Com.Stripe.Android.Velritec.Init.UI.ICustomization) __this).TextColor = p0;
		}

		/// <summary>
		/// These IDs are separate from those in ICustomizationInvoker. They are resolved against
		/// this object's own class_ref, not shared between the two invokers.
		/// </summary>
		IntPtr id_getTextColor;
		IntPtr id_setTextColor_Ljava_lang_String_;

		/// <summary>
		/// Behaves like ICustomizationInvoker.TextColor, but it calls through this wrapper's own
		/// handle and ID cache.
		/// </summary>
		public unsafe string? TextColor {
			get {
				if (id_getTextColor == IntPtr.Zero)
					id_getTextColor = JNIEnv.GetMethodID (class_ref, "getTextColor", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTextColor), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setTextColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setTextColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTextColor", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setTextColor_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for base-member getTextFontName calls arriving on a label object.
		/// </summary>
		static Delegate? cb_getTextFontName;
		static Delegate GetGetTextFontNameHandler ()
		{
			if (cb_getTextFontName == null)
				cb_getTextFontName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextFontName);
			return cb_getTextFontName;
		}

		/// <summary>
		/// Casts the label peer to ICustomization to read TextFontName before converting it to a
		/// Java string.
		/// </summary>
		static IntPtr n_GetTextFontName (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (((global::Com.Stripe.Android.Velritec.Init.UI.ICustomization) global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!).TextFontName);
		}

		static Delegate? cb_setTextFontName_Ljava_lang_String_;
		static Delegate GetSetTextFontName_Ljava_lang_String_Handler ()
		{
			if (cb_setTextFontName_Ljava_lang_String_ == null)
				cb_setTextFontName_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextFontName_Ljava_lang_String_);
			return cb_setTextFontName_Ljava_lang_String_;
		}

		static void n_SetTextFontName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			((global::Com.Stripe.Android.Velritec.Init.UI.ICustomization) __this).TextFontName = p0;
		}

		/// <summary>
		/// Per-instance IDs for the base font name accessors on a label object.
		/// </summary>
		IntPtr id_getTextFontName;
		IntPtr id_setTextFontName_Ljava_lang_String_;

		/// <summary>
		/// Same string JNI pattern as the other string properties: look up once, transfer the
		/// returned reference, and delete the argument reference.
		/// </summary>
		public unsafe string? TextFontName {
			get {
				if (id_getTextFontName == IntPtr.Zero)
					id_getTextFontName = JNIEnv.GetMethodID (class_ref, "getTextFontName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTextFontName), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setTextFontName_Ljava_lang_String_ == IntPtr.Zero)
					id_setTextFontName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTextFontName", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setTextFontName_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for base-member int getter calls on a label object.
		/// </summary>
		static Delegate? cb_getTextFontSize;
		static Delegate GetGetTextFontSizeHandler ()
		{
			if (cb_getTextFontSize == null)
				cb_getTextFontSize = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextFontSize);
			return cb_getTextFontSize;
		}

		/// <summary>
		/// Reads TextFontSize through the ICustomization cast and returns the int unchanged.
		/// </summary>
		static int n_GetTextFontSize (IntPtr jnienv, IntPtr native__this)
		{
			return ((global::Com.Stripe.Android.Velritec.Init.UI.ICustomization) global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!).TextFontSize;
		}

		static Delegate? cb_setTextFontSize_I;
		static Delegate GetSetTextFontSize_IHandler ()
		{
			if (cb_setTextFontSize_I == null)
				cb_setTextFontSize_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextFontSize_I);
			return cb_setTextFontSize_I;
		}

		/// <summary>
		/// Assigns the Java int to TextFontSize through the ICustomization cast.
		/// </summary>
		static void n_SetTextFontSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			((global::Com.Stripe.Android.Velritec.Init.UI.ICustomization) global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!).TextFontSize = p0;
		}

		/// <summary>
		/// Lazily resolved IDs for the base int accessors on this label object's class.
		/// </summary>
		IntPtr id_getTextFontSize;
		IntPtr id_setTextFontSize_I;

		/// <summary>
		/// The int is passed by value in a JValue, so there is no local reference to release.
		/// </summary>
		public unsafe int TextFontSize {
			get {
				if (id_getTextFontSize == IntPtr.Zero)
					id_getTextFontSize = JNIEnv.GetMethodID (class_ref, "getTextFontSize", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTextFontSize);
			}
			set {
				if (id_setTextFontSize_I == IntPtr.Zero)
					id_setTextFontSize_I = JNIEnv.GetMethodID (class_ref, "setTextFontSize", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTextFontSize_I, __args);
			}
		}

		/// <summary>
		/// Ties the LabelCustomization class name to this invoker. Validate, java_class_ref and
		/// ThresholdType all depend on it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/stripe/android/velritec/init/ui/LabelCustomization", typeof (ILabelCustomizationInvoker));
	}
}
