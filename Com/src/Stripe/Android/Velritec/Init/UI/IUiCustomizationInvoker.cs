/*
 * Wraps a Java object that implements the UiCustomization interface so managed code can use it as
 * IUiCustomization, and also provides static callbacks through which Java can call a managed
 * IUiCustomization. Going from managed code to Java, the constructor checks the handle's type and
 * holds a global reference to the object's runtime class. Each accessor or method then looks up
 * its JNI method ID against that class once, packs its arguments into a stack JValue buffer and
 * calls through JNIEnv. Going from Java to managed code, each Get...Handler method builds and
 * caches a delegate over an n_ method, which finds the managed object behind the raw handle and
 * forwards the call to the matching interface member. The cached class reference is valid only
 * between construction and Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Init.UI
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/interface[@name='UiCustomization']"
    [Register("com/stripe/android/velritec/init/ui/UiCustomization", DoNotGenerateAcw = true)]
    internal class IUiCustomizationInvoker : global::Java.Lang.Object, global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization
    {
        /// <summary>
        /// Static peer metadata registered under the Java interface name together with this
        /// invoker's type. java_class_ref, JniPeerMembers and ThresholdType all read from it, so
        /// every instance shares this one copy.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/init/ui/UiCustomization", typeof (IUiCustomizationInvoker));

        /// <summary>
        /// Handle of the interface class itself, not of any implementing class. Validate uses it
        /// for the instance-of test on incoming handles.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the shared static metadata, so each instance reports the same peer members.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Global reference to the wrapped object's concrete runtime class, created in the
        /// constructor and released in Dispose. Every method ID below is resolved against this
        /// class rather than the interface. It is per instance because different handles can have
        /// different implementing classes.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Gives the Java.Lang.Object base the per-instance class reference as this peer's
        /// threshold class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// The managed type stored in _members, which is IUiCustomizationInvoker as passed when
        /// _members was built.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Hides the base GetObject so callers get an IUiCustomization-typed result directly.
        /// transfer is passed through unchanged and decides, as in the base call, whether the
        /// handle's reference is taken over.
        /// </summary>
        public static new Com.Stripe.Android.Velritec.Init.UI.IUiCustomization GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (handle, transfer);
        }

        /// <summary>
        /// Runs as the argument to the base constructor, so a handle whose object does not
        /// implement the Java interface is rejected before the base class adopts it. On failure the
        /// InvalidCastException names the object's actual class and the expected interface. On
        /// success the handle comes back unchanged.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.init.ui.UiCustomization"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Releases the global class reference before the base dispose. Resetting the field to
            // IntPtr.Zero makes a second Dispose skip the delete instead of freeing the same
            // global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Order matters: Validate checks the handle first, then the base constructor adopts it
        /// according to transfer, and only after that is Handle usable for fetching the runtime
        /// class.
        /// </summary>
        public IUiCustomizationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass yields a local reference valid only in the current JNI frame. It is
            // promoted to a global reference so later calls from any frame can use it, and the
            // local one is deleted right away so local references do not pile up.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Method IDs are cached per instance, with IntPtr.Zero meaning "not looked up yet". Getter
        /// and setter keep separate IDs because they have different JNI signatures.
        /// </summary>
        IntPtr id_getLabelCustomization;
        IntPtr id_setLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_;
        public unsafe global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization LabelCustomization {
            get {
                // Lazy lookup: the first access pays for GetMethodID with the exact JNI name and
                // signature, and later accesses reuse the cached ID.
                if (id_getLabelCustomization == IntPtr.Zero)
                    id_getLabelCustomization = JNIEnv.GetMethodID (class_ref, "getLabelCustomization", "()Lcom/stripe/android/velritec/init/ui/LabelCustomization;");
                // CallObjectMethod returns a local reference, and TransferLocalRef hands its
                // ownership to GetObject, which wraps it as ILabelCustomization. The caller
                // therefore does not delete that reference itself, and a Java null result comes
                // back as null.
                return global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (JNIEnv.CallObjectMethod (Handle, id_getLabelCustomization), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (id_setLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_ == IntPtr.Zero)
                    id_setLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_ = JNIEnv.GetMethodID (class_ref, "setLabelCustomization", "(Lcom/stripe/android/velritec/init/ui/LabelCustomization;)V");
                // One-slot argument buffer on the stack. It only needs to live until the accessor
                // returns, because the Java call is synchronous.
                JValue* __args = stackalloc JValue [1];
                // A null value becomes IntPtr.Zero, which Java sees as null. A non-null value must
                // derive from Java.Lang.Object; otherwise the cast throws InvalidCastException
                // before any Java call is made.
                __args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                JNIEnv.CallVoidMethod (Handle, id_setLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_, __args);
            }
        }

        IntPtr id_getTextBoxCustomization;
        IntPtr id_setTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_;
        /// <summary>
        /// Same pattern as LabelCustomization: the method ID is looked up once per instance, the
        /// getter takes over the returned local reference, and the setter maps null to IntPtr.Zero.
        /// </summary>
        public unsafe global::Com.Stripe.Android.Velritec.Init.UI.ITextBoxCustomization TextBoxCustomization {
            get {
                if (id_getTextBoxCustomization == IntPtr.Zero)
                    id_getTextBoxCustomization = JNIEnv.GetMethodID (class_ref, "getTextBoxCustomization", "()Lcom/stripe/android/velritec/init/ui/TextBoxCustomization;");
                return global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Init.UI.ITextBoxCustomization> (JNIEnv.CallObjectMethod (Handle, id_getTextBoxCustomization), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (id_setTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_ == IntPtr.Zero)
                    id_setTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_ = JNIEnv.GetMethodID (class_ref, "setTextBoxCustomization", "(Lcom/stripe/android/velritec/init/ui/TextBoxCustomization;)V");
                JValue* __args = stackalloc JValue [1];
                // The argument buffer is filled with the Java handle of the managed value, or zero
                // when the value is null.
                __args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                JNIEnv.CallVoidMethod (Handle, id_setTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_, __args);
            }
        }

        IntPtr id_getToolbarCustomization;
        IntPtr id_setToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_;
        /// <summary>
        /// Same pattern as the other two customization properties, with the toolbar type in both
        /// JNI signatures.
        /// </summary>
        public unsafe global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization ToolbarCustomization {
            get {
                if (id_getToolbarCustomization == IntPtr.Zero)
                    id_getToolbarCustomization = JNIEnv.GetMethodID (class_ref, "getToolbarCustomization", "()Lcom/stripe/android/velritec/init/ui/ToolbarCustomization;");
                return global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (JNIEnv.CallObjectMethod (Handle, id_getToolbarCustomization), JniHandleOwnership.TransferLocalRef);
            }
            set {
                if (id_setToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_ == IntPtr.Zero)
                    id_setToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_ = JNIEnv.GetMethodID (class_ref, "setToolbarCustomization", "(Lcom/stripe/android/velritec/init/ui/ToolbarCustomization;)V");
                JValue* __args = stackalloc JValue [1];
                // Null maps to Java null here as well; a value that is not a Java.Lang.Object
                // fails at the cast.
                __args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                JNIEnv.CallVoidMethod (Handle, id_setToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_, __args);
            }
        }

        /// <summary>
        /// The ButtonType overload keeps its own ID field, separate from the string overload's, so
        /// the two overloads never share a cached method ID. Its JNI signature uses
        /// UiCustomization$ButtonType because the Java type is nested.
        /// </summary>
        IntPtr id_getButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_;
        public unsafe global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization GetButtonCustomization (global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType p0)
        {
            if (id_getButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ == IntPtr.Zero)
                id_getButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ = JNIEnv.GetMethodID (class_ref, "getButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;)Lcom/stripe/android/velritec/init/ui/ButtonCustomization;");
            JValue* __args = stackalloc JValue [1];
            // The ButtonType argument is a Java object passed by its handle; null becomes Java
            // null.
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            return global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (JNIEnv.CallObjectMethod (Handle, id_getButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_, __args), JniHandleOwnership.TransferLocalRef);
        }

        IntPtr id_getButtonCustomization_Ljava_lang_String_;
        /// <summary>
        /// The string-keyed overload of the same Java method name, resolved by its own signature
        /// taking java/lang/String.
        /// </summary>
        public unsafe global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization GetButtonCustomization (string p0)
        {
            if (id_getButtonCustomization_Ljava_lang_String_ == IntPtr.Zero)
                id_getButtonCustomization_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getButtonCustomization", "(Ljava/lang/String;)Lcom/stripe/android/velritec/init/ui/ButtonCustomization;");
            // Copies the managed string into a new Java string held by a local reference that this
            // method owns and must free.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            // The result is wrapped, taking over its own local reference, before the argument
            // string is released.
            global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __ret = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (JNIEnv.CallObjectMethod (Handle, id_getButtonCustomization_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
            // The argument string is deleted only after the Java call has returned, since Java
            // reads it during the call.
            JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

        IntPtr id_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_;
        /// <summary>
        /// Two-argument setter keyed by ButtonType. Both arguments are passed as object handles in
        /// signature order: the customization first, then the type.
        /// </summary>
        public unsafe void SetButtonCustomization (global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization p0, global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType p1)
        {
            if (id_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ == IntPtr.Zero)
                id_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ = JNIEnv.GetMethodID (class_ref, "setButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/ButtonCustomization;Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;)V");
            // Two slots, in the order the JNI signature lists them: the ButtonCustomization
            // handle, then the ButtonType handle.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            JNIEnv.CallVoidMethod (Handle, id_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_, __args);
        }

        IntPtr id_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_;
        public unsafe void SetButtonCustomization (global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization p0, string p1)
        {
            if (id_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_ == IntPtr.Zero)
                id_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/ButtonCustomization;Ljava/lang/String;)V");
            // The Java string is created before the buffer is filled, because its handle goes into
            // the second slot.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue (native_p1);
            JNIEnv.CallVoidMethod (Handle, id_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_, __args);
            // Freed after CallVoidMethod returns, so the Java side could read the string for the
            // whole duration of the call.
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// Static, so one delegate is shared by all instances, and the field keeps it reachable so
        /// it is not collected while native code may still call it.
        /// </summary>
        static Delegate cb_getLabelCustomization;
        /// <summary>
        /// Builds the delegate on the first request and returns the cached one afterward.
        /// JNINativeWrapper.CreateDelegate wraps n_GetLabelCustomization, cast to _JniMarshal_PP_L.
        /// </summary>
        static Delegate GetGetLabelCustomizationHandler ()
        {
            if (cb_getLabelCustomization == null)
                cb_getLabelCustomization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLabelCustomization);
            return cb_getLabelCustomization;
        }

        /// <summary>
        /// Entry point used when Java calls getLabelCustomization on a managed implementation.
        /// jnienv is the calling thread's JNI environment and native__this is the Java-side object.
        /// </summary>
        static IntPtr n_GetLabelCustomization (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the incoming JNI call; the managed
            // side only borrows it to find the managed object.
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle produces a new local reference for Java to receive as the return
            // value.
            return JNIEnv.ToLocalJniHandle (__this.LabelCustomization);
        }

        static Delegate cb_setLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_;
        static Delegate GetSetLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_Handler ()
        {
            // Created once per process and then reused, following the same caching rule as the
            // getter's delegate.
            if (cb_setLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_ == null)
                cb_setLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_);
            return cb_setLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_;
        }

        /// <summary>
        /// Handles Java calling setLabelCustomization on a managed implementation, then forwards
        /// the argument to the managed property setter.
        /// </summary>
        static void n_SetLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument is borrowed as well; a zero handle from Java becomes null before it
            // reaches the managed setter.
            global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.LabelCustomization = p0;
        }

        static Delegate cb_getTextBoxCustomization;
        /// <summary>
        /// Same lazy-and-cached delegate pattern, wrapping n_GetTextBoxCustomization.
        /// </summary>
        static Delegate GetGetTextBoxCustomizationHandler ()
        {
            if (cb_getTextBoxCustomization == null)
                cb_getTextBoxCustomization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextBoxCustomization);
            return cb_getTextBoxCustomization;
        }

        static IntPtr n_GetTextBoxCustomization (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed property's value goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.TextBoxCustomization);
        }

        static Delegate cb_setTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_;
        static Delegate GetSetTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_Handler ()
        {
            if (cb_setTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_ == null)
                cb_setTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_);
            return cb_setTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_;
        }

        /// <summary>
        /// Forwards Java's setTextBoxCustomization to the managed property after wrapping the
        /// borrowed argument.
        /// </summary>
        static void n_SetTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Stripe.Android.Velritec.Init.UI.ITextBoxCustomization p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.ITextBoxCustomization> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.TextBoxCustomization = p0;
        }

        static Delegate cb_getToolbarCustomization;
        /// <summary>
        /// Same lazy-and-cached delegate pattern, wrapping n_GetToolbarCustomization.
        /// </summary>
        static Delegate GetGetToolbarCustomizationHandler ()
        {
            if (cb_getToolbarCustomization == null)
                cb_getToolbarCustomization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToolbarCustomization);
            return cb_getToolbarCustomization;
        }

        static IntPtr n_GetToolbarCustomization (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the managed toolbar property and returns it to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.ToolbarCustomization);
        }

        static Delegate cb_setToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_;
        static Delegate GetSetToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_Handler ()
        {
            if (cb_setToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_ == null)
                cb_setToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_);
            return cb_setToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_;
        }

        /// <summary>
        /// Forwards Java's setToolbarCustomization to the managed property; neither handle is taken
        /// over.
        /// </summary>
        static void n_SetToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ToolbarCustomization = p0;
        }

        static Delegate cb_getButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_;
        /// <summary>
        /// Delegate for the ButtonType overload of getButtonCustomization. It is kept apart from
        /// the string overload so each native signature reaches the right n_ method.
        /// </summary>
        static Delegate GetGetButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_Handler ()
        {
            if (cb_getButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ == null)
                cb_getButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_);
            return cb_getButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_;
        }

        static IntPtr n_GetButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The ButtonType handle is wrapped as a managed UiCustomizationButtonType, so the call
            // below resolves to the managed overload that takes that type.
            global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetButtonCustomization (p0));
        }

        static Delegate cb_getButtonCustomization_Ljava_lang_String_;
        static Delegate GetGetButtonCustomization_Ljava_lang_String_Handler ()
        {
            // Delegate for the string overload, built once and cached in its own static field.
            if (cb_getButtonCustomization_Ljava_lang_String_ == null)
                cb_getButtonCustomization_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetButtonCustomization_Ljava_lang_String_);
            return cb_getButtonCustomization_Ljava_lang_String_;
        }

        static IntPtr n_GetButtonCustomization_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string; DoNotTransfer leaves the argument
            // reference to the JNI call.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetButtonCustomization (p0));
        }

        static Delegate cb_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_;
        static Delegate GetSetButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_Handler ()
        {
            // Delegate for the ButtonType setter, cast to _JniMarshal_PPLL_V to match its two
            // object arguments.
            if (cb_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ == null)
                cb_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_);
            return cb_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_;
        }

        /// <summary>
        /// native_p0 is the ButtonCustomization and native_p1 the ButtonType, in the same order as
        /// the Java method's parameters.
        /// </summary>
        static void n_SetButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType p1 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (native_p1, JniHandleOwnership.DoNotTransfer);
            // Both arguments are already wrapped as borrowed managed objects, so the managed
            // implementation receives typed values or null.
            __this.SetButtonCustomization (p0, p1);
        }

        static Delegate cb_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_;
        static Delegate GetSetButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_Handler ()
        {
            // Delegate for the string-keyed setter, cached separately from the ButtonType setter's
            // delegate.
            if (cb_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_ == null)
                cb_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_);
            return cb_setButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_;
        }

        /// <summary>
        /// native_p0 is the ButtonCustomization and native_p1 the Java string key.
        /// </summary>
        static void n_SetButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The key is copied into a managed string before dispatch; the original Java reference
            // stays with the caller.
            string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.SetButtonCustomization (p0, p1);
        }

    }
}
