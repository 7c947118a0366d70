/*
 * Wraps a Java object that implements the toolbar customization interface, so managed code can
 * read and write its background color, button text, header text, text color, font name and font
 * size through JNI. Construction first checks the handle against the interface's Java class. It
 * then keeps a global reference to the object's concrete class, and each property looks up its
 * Java method ID against that class on first use and caches it per instance. The static n_ methods
 * carry calls the other way: Java calls them, they find the managed implementation of the
 * interface, and they forward the get or set to it. Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Init.UI {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/interface[@name='ToolbarCustomization']"
	[global::Android.Runtime.Register ("com/stripe/android/velritec/init/ui/ToolbarCustomization", DoNotGenerateAcw=true)]
	internal class IToolbarCustomizationInvoker : Java.Lang.Object, global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization {

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface. Every
		/// method ID below is resolved against it, and ThresholdClass reports it. It is set in the
		/// constructor and released and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class reference of the interface itself, taken from _members. Validate tests handles
		/// against this one, whereas instance method lookups use class_ref.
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
		/// Resolves a raw handle to its managed IToolbarCustomization peer, with transfer deciding
		/// whether the given reference is taken over.
		/// </summary>
		public static new global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle whose object does not implement
		/// the interface is rejected with InvalidCastException before Java.Lang.Object takes the
		/// handle over. The message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.init.ui.ToolbarCustomization"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before base disposal. Zeroing it afterwards means a
		/// second Dispose skips the delete instead of releasing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IToolbarCustomizationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only in the current JNI frame,
			// so it is promoted to a global one for the life of this wrapper and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getter callback. GetGetBackgroundColorHandler
		/// creates it on first request and returns the same instance afterwards, and every callback
		/// below repeats this lazy pattern.
		/// </summary>
		static Delegate cb_getBackgroundColor;
#pragma warning disable 0169
		static Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor == null)
				cb_getBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackgroundColor);
			return cb_getBackgroundColor;
		}

		/// <summary>
		/// Entered when Java calls getBackgroundColor on a managed implementation. The this handle
		/// is borrowed from the caller (DoNotTransfer), and the result goes back as a new Java
		/// string reference.
		/// </summary>
		static IntPtr n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BackgroundColor);
		}
#pragma warning restore 0169

		static Delegate cb_setBackgroundColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBackgroundColor_Ljava_lang_String_Handler ()
		{
			if (cb_setBackgroundColor_Ljava_lang_String_ == null)
				cb_setBackgroundColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBackgroundColor_Ljava_lang_String_);
			return cb_setBackgroundColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Setter callback from Java. The incoming string reference still belongs to the caller,
		/// hence DoNotTransfer, and the converted managed string is assigned to the managed
		/// implementation.
		/// </summary>
		static void n_SetBackgroundColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance, and IntPtr.Zero means not looked up yet. For
		/// example, the first BackgroundColor get calls GetMethodID once, and later gets reuse the
		/// stored ID.
		/// </summary>
		IntPtr id_getBackgroundColor;
		IntPtr id_setBackgroundColor_Ljava_lang_String_;
		public unsafe string BackgroundColor {
			get {
				if (id_getBackgroundColor == IntPtr.Zero)
					id_getBackgroundColor = JNIEnv.GetMethodID (class_ref, "getBackgroundColor", "()Ljava/lang/String;");
				try {

					// The descriptor ()Ljava/lang/String; selects a no-argument method returning
					// String. TransferLocalRef lets GetString consume and release the local
					// reference that CallObjectMethod returns.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBackgroundColor), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				if (id_setBackgroundColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setBackgroundColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(Ljava/lang/String;)V");
				// The managed value is copied into a new Java string local reference and passed as
				// the single JValue argument to the (Ljava/lang/String;)V setter. That reference
				// is deleted once the call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBackgroundColor_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// ButtonText follows the BackgroundColor layout exactly: cached callback delegates for
		/// Java-to-managed calls plus a bound property with lazily resolved method IDs.
		/// </summary>
		static Delegate cb_getButtonText;
#pragma warning disable 0169
		static Delegate GetGetButtonTextHandler ()
		{
			if (cb_getButtonText == null)
				cb_getButtonText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetButtonText);
			return cb_getButtonText;
		}

		static IntPtr n_GetButtonText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ButtonText);
		}
#pragma warning restore 0169

		static Delegate cb_setButtonText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetButtonText_Ljava_lang_String_Handler ()
		{
			if (cb_setButtonText_Ljava_lang_String_ == null)
				cb_setButtonText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetButtonText_Ljava_lang_String_);
			return cb_setButtonText_Ljava_lang_String_;
		}

		static void n_SetButtonText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ButtonText = p0;
		}
#pragma warning restore 0169

		IntPtr id_getButtonText;
		IntPtr id_setButtonText_Ljava_lang_String_;
		/// <summary>
		/// Each get makes a fresh JNI call, and only the method IDs are cached, so a change made on
		/// the Java side shows on the next read.
		/// </summary>
		public unsafe string ButtonText {
			get {
				if (id_getButtonText == IntPtr.Zero)
					id_getButtonText = JNIEnv.GetMethodID (class_ref, "getButtonText", "()Ljava/lang/String;");
				try {

					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getButtonText), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				if (id_setButtonText_Ljava_lang_String_ == IntPtr.Zero)
					id_setButtonText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setButtonText", "(Ljava/lang/String;)V");
				// Deleting the local reference afterwards only drops this side's hold. If the Java
				// setter stored the string, the object stays reachable through that field.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setButtonText_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// HeaderText repeats the same callback and property layout, keyed by getHeaderText and
		/// setHeaderText.
		/// </summary>
		static Delegate cb_getHeaderText;
#pragma warning disable 0169
		static Delegate GetGetHeaderTextHandler ()
		{
			if (cb_getHeaderText == null)
				cb_getHeaderText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHeaderText);
			return cb_getHeaderText;
		}

		static IntPtr n_GetHeaderText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HeaderText);
		}
#pragma warning restore 0169

		static Delegate cb_setHeaderText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHeaderText_Ljava_lang_String_Handler ()
		{
			if (cb_setHeaderText_Ljava_lang_String_ == null)
				cb_setHeaderText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHeaderText_Ljava_lang_String_);
			return cb_setHeaderText_Ljava_lang_String_;
		}

		static void n_SetHeaderText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HeaderText = p0;
		}
#pragma warning restore 0169

		IntPtr id_getHeaderText;
		IntPtr id_setHeaderText_Ljava_lang_String_;
		public unsafe string HeaderText {
			get {
				if (id_getHeaderText == IntPtr.Zero)
					id_getHeaderText = JNIEnv.GetMethodID (class_ref, "getHeaderText", "()Ljava/lang/String;");
				try {

					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getHeaderText), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				if (id_setHeaderText_Ljava_lang_String_ == IntPtr.Zero)
					id_setHeaderText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHeaderText", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setHeaderText_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// TextColor repeats the same layout, keyed by getTextColor and setTextColor.
		/// </summary>
		static Delegate cb_getTextColor;
#pragma warning disable 0169
		static Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor == null)
				cb_getTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextColor);
			return cb_getTextColor;
		}

		static IntPtr n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TextColor);
		}
#pragma warning restore 0169

		static Delegate cb_setTextColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_setTextColor_Ljava_lang_String_ == null)
				cb_setTextColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextColor_Ljava_lang_String_);
			return cb_setTextColor_Ljava_lang_String_;
		}

		static void n_SetTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TextColor = p0;
		}
#pragma warning restore 0169

		IntPtr id_getTextColor;
		IntPtr id_setTextColor_Ljava_lang_String_;
		/// <summary>
		/// The color travels as a plain Java String, and nothing in this wrapper parses or checks
		/// its format.
		/// </summary>
		public unsafe string TextColor {
			get {
				if (id_getTextColor == IntPtr.Zero)
					id_getTextColor = JNIEnv.GetMethodID (class_ref, "getTextColor", "()Ljava/lang/String;");
				try {

					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTextColor), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				if (id_setTextColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setTextColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTextColor", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTextColor_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// TextFontName repeats the string layout, keyed by getTextFontName and setTextFontName.
		/// </summary>
		static Delegate cb_getTextFontName;
#pragma warning disable 0169
		static Delegate GetGetTextFontNameHandler ()
		{
			if (cb_getTextFontName == null)
				cb_getTextFontName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextFontName);
			return cb_getTextFontName;
		}

		static IntPtr n_GetTextFontName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TextFontName);
		}
#pragma warning restore 0169

		static Delegate cb_setTextFontName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTextFontName_Ljava_lang_String_Handler ()
		{
			if (cb_setTextFontName_Ljava_lang_String_ == null)
				cb_setTextFontName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextFontName_Ljava_lang_String_);
			return cb_setTextFontName_Ljava_lang_String_;
		}

		static void n_SetTextFontName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TextFontName = p0;
		}
#pragma warning restore 0169

		IntPtr id_getTextFontName;
		IntPtr id_setTextFontName_Ljava_lang_String_;
		public unsafe string TextFontName {
			get {
				if (id_getTextFontName == IntPtr.Zero)
					id_getTextFontName = JNIEnv.GetMethodID (class_ref, "getTextFontName", "()Ljava/lang/String;");
				try {

					return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTextFontName), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				if (id_setTextFontName_Ljava_lang_String_ == IntPtr.Zero)
					id_setTextFontName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTextFontName", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTextFontName_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Font size uses the int marshal types. _JniMarshal_PP_I returns a Java int directly, so
		/// no string reference is created or released on either side.
		/// </summary>
		static Delegate cb_getTextFontSize;
#pragma warning disable 0169
		static Delegate GetGetTextFontSizeHandler ()
		{
			if (cb_getTextFontSize == null)
				cb_getTextFontSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextFontSize);
			return cb_getTextFontSize;
		}

		/// <summary>
		/// Returns the managed int straight to Java. A jint and a C# int are both 32-bit, so no
		/// conversion happens.
		/// </summary>
		static int n_GetTextFontSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TextFontSize;
		}
#pragma warning restore 0169

		static Delegate cb_setTextFontSize_I;
#pragma warning disable 0169
		static Delegate GetSetTextFontSize_IHandler ()
		{
			if (cb_setTextFontSize_I == null)
				cb_setTextFontSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextFontSize_I);
			return cb_setTextFontSize_I;
		}

		/// <summary>
		/// The int parameter arrives by value, so unlike the string setters there is no reference
		/// to convert or release.
		/// </summary>
		static void n_SetTextFontSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TextFontSize = p0;
		}
#pragma warning restore 0169

		IntPtr id_getTextFontSize;
		IntPtr id_setTextFontSize_I;
		public unsafe int TextFontSize {
			get {
				if (id_getTextFontSize == IntPtr.Zero)
					id_getTextFontSize = JNIEnv.GetMethodID (class_ref, "getTextFontSize", "()I");
				try {
					return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTextFontSize);
				} finally {
				}
			}
			set {
				if (id_setTextFontSize_I == IntPtr.Zero)
					id_setTextFontSize_I = JNIEnv.GetMethodID (class_ref, "setTextFontSize", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTextFontSize_I, __args);
			}
		}

		/// <summary>
		/// Binds the Java interface name to this invoker type. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this binding.
		/// </summary>
		private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/velritec/init/ui/ToolbarCustomization", typeof (IToolbarCustomizationInvoker));
	}
}
