/*
 * Exposes the Java nested types of the Stripe Android model's StripeIntent to C# over JNI: three
 * enums (next-action type, status and usage) and two data holders (redirect data and SDK data).
 * Each class keeps one static JniPeerMembers table that is bound to its Java class. Each field
 * accessor and Java call finds its target in that table by a "name.signature" id string and then
 * crosses JNI with it. Results come back as local JNI references that are handed to a managed
 * wrapper with TransferLocalRef. Strings and objects sent to Java become local references that are
 * deleted in a finally block after the call. There are no public constructors, so the internal
 * handle constructors only wrap objects that already exist on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model
{
    /// <summary>
    /// Binds this sealed class to the Java enum StripeIntent$NextActionType. DoNotGenerateAcw stops
    /// the build from creating an Android callable wrapper, because the Java class already exists
    /// and this type only wraps instances of it.
    /// </summary>
    [Register("com/stripe/android/model/StripeIntent$NextActionType", DoNotGenerateAcw = true)]
    public sealed class StripeIntentNextActionType : Java.Lang.Enum
    {
        /// <summary>
        /// Lookup table for the Java class, created once per type. It resolves and caches the field
        /// and method ids that the members below name by id string, and it supplies the class
        /// handle returned by class_ref and ThresholdClass.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/model/StripeIntent$NextActionType", typeof(StripeIntentNextActionType));

        [Register("RedirectToUrl")]
        public static StripeIntentNextActionType RedirectToUrl
        {
            get
            {
                // The id joins the Java field name and its JNI type descriptor with a dot.
                // "RedirectToUrl.L...;" means the static field RedirectToUrl whose type is this
                // enum class. A wrong name or descriptor fails only at run time, when the lookup
                // runs.
                const string __id = "RedirectToUrl.Lcom/stripe/android/model/StripeIntent$NextActionType;";
                // Reads the static field on every access and returns a local JNI reference that
                // must be released exactly once.
                var __v = _members.StaticFields.GetObjectValue(__id);
                // TransferLocalRef hands that local reference to GetObject, which takes over
                // releasing it, so no DeleteLocalRef follows here.
                return Java.Lang.Object.GetObject<StripeIntentNextActionType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("UseStripeSdk")]
        public static StripeIntentNextActionType UseStripeSdk
        {
            get
            {
                // Same read-and-wrap steps as RedirectToUrl; only the field name in the id
                // differs.
                const string __id = "UseStripeSdk.Lcom/stripe/android/model/StripeIntent$NextActionType;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentNextActionType>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Reads and writes the Java instance field code directly as a field, not through a Java
        /// accessor method.
        /// </summary>
        [Register("code")]
        public string Code
        {
            get
            {
                const string __id = "code.Ljava/lang/String;";
                // Passing this makes the read target this instance's Java object. The result is a
                // local reference to a java.lang.String, which GetString converts to a managed
                // string and then releases.
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                return JNIEnv.GetString(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Java enum constants are single shared instances, so a write here changes the field
            // seen by every holder of this constant, on both the Java and C# sides.
            set
            {
                const string __id = "code.Ljava/lang/String;";
                // NewString copies the managed string into a new Java string and returns a local
                // reference that this method owns.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    // JniObjectReferenceType.Invalid passes the raw pointer without giving the
                    // wrapper ownership, so releasing it stays with the explicit DeleteLocalRef
                    // below.
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    // Runs even if SetValue throws, so the local reference never outlives the
                    // call; each JNI frame holds only a limited number of local references.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Raw handle of the Java class held by the peer table, for other code in this assembly
        /// that needs the class reference itself.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base Java.Lang.Object this type's table, so inherited members resolve against
        /// StripeIntent$NextActionType rather than a more general class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base class which Java class and which managed
        /// type this wrapper stands for.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when an existing Java object is wrapped, as GetObject does above. The transfer
        /// argument says whether the new wrapper takes over the passed reference. Because it is
        /// internal, outside code cannot create values that have no Java counterpart.
        /// </summary>
        internal StripeIntentNextActionType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls the Java static fromCode(String), passing the argument as a Java string and
        /// wrapping the returned constant. What it returns or throws for an unmatched string is
        /// decided on the Java side.
        /// </summary>
        [Register("fromCode", "(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$NextActionType;", "")]
        public static unsafe StripeIntentNextActionType FromCode(string code)
        {
            const string __id = "fromCode.(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$NextActionType;";
            IntPtr native_code = JNIEnv.NewString(code);
            try
            {
                // A one-slot argument array on the stack avoids a heap allocation. It is valid
                // only for the duration of this call, which is why the method is marked unsafe.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_code);
                // InvokeObjectMethod returns a local reference to the result, which GetObject then
                // takes over.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return Java.Lang.Object.GetObject<StripeIntentNextActionType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the argument string whether the Java method returns or throws.
                JNIEnv.DeleteLocalRef(native_code);
            }
        }

        /// <summary>
        /// Java's built-in enum valueOf matches a constant's declared name, such as "UseStripeSdk".
        /// It throws IllegalArgumentException for any other name, and that exception reaches the
        /// caller as a managed Java exception.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$NextActionType;", "")]
        public static unsafe StripeIntentNextActionType ValueOf(string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$NextActionType;";
            IntPtr native_name = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return Java.Lang.Object.GetObject<StripeIntentNextActionType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        /// <summary>
        /// Java's enum values() returns a new array on each call, so changing the returned array
        /// does not affect the enum.
        /// </summary>
        [Register("values", "()[Lcom/stripe/android/model/StripeIntent$NextActionType;", "")]
        public static unsafe StripeIntentNextActionType[] Values()
        {
            const string __id = "values.()[Lcom/stripe/android/model/StripeIntent$NextActionType;";
            // A null argument pointer matches the empty parameter list "()" in the method
            // signature.
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            // GetArray converts each element into a managed wrapper of the requested type and
            // releases the Java array reference, since ownership was transferred.
            return (StripeIntentNextActionType[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(StripeIntentNextActionType));
        }
    }

    /// <summary>
    /// Wraps StripeIntent$RedirectData, a plain Java object rather than an enum, with access to two
    /// of its fields.
    /// </summary>
    [Register("com/stripe/android/model/StripeIntent$RedirectData", DoNotGenerateAcw = true)]
    public sealed class StripeIntentRedirectData : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/model/StripeIntent$RedirectData", typeof(StripeIntentRedirectData));

        [Register("returnUrl")]
        public string ReturnUrl
        {
            get
            {
                const string __id = "returnUrl.Ljava/lang/String;";
                // Reads this object's returnUrl field as a local reference, which GetString
                // converts to a managed string and releases.
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                return JNIEnv.GetString(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Writes a new Java string into returnUrl, following the same create, set and
            // delete-in-finally steps as the code setters.
            set
            {
                const string __id = "returnUrl.Ljava/lang/String;";
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        [Register("url")]
        public global::Android.Net.Uri Url
        {
            get
            {
                // "url.Landroid/net/Uri;" names the field url of type android.net.Uri. GetObject
                // returns an Android.Net.Uri wrapper for the Java object it holds.
                const string __id = "url.Landroid/net/Uri;";
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                return Java.Lang.Object.GetObject<global::Android.Net.Uri>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                const string __id = "url.Landroid/net/Uri;";
                // The value here is already a Java-backed object, so ToLocalJniHandle makes a new
                // local reference to that object instead of copying it. Deleting that reference
                // below does not touch the Uri's own reference.
                IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
                try
                {
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Points the base class at the RedirectData table so that inherited members resolve
        /// against this Java class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing RedirectData Java object. No other constructor exists, so managed code
        /// receives instances from Java rather than creating them.
        /// </summary>
        internal StripeIntentRedirectData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    /// <summary>
    /// Wraps StripeIntent$SdkData. It exposes no fields, only two boolean queries.
    /// </summary>
    [Register("com/stripe/android/model/StripeIntent$SdkData", DoNotGenerateAcw = true)]
    public sealed class StripeIntentSdkData : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/model/StripeIntent$SdkData", typeof(StripeIntentSdkData));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing SdkData Java object; transfer decides whether the wrapper takes over
        /// the passed reference.
        /// </summary>
        internal StripeIntentSdkData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls the Java method is3ds1() with no arguments; "()Z" is the JNI signature of a method
        /// that takes nothing and returns a boolean.
        /// </summary>
        [Register("is3ds1", "()Z", "")]
        public unsafe bool Is3ds1()
        {
            const string __id = "is3ds1.()Z";
            // InvokeAbstractBooleanMethod dispatches virtually on the Java object, so the
            // implementation in the object's runtime class is the one that runs.
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
        }

        [Register("is3ds2", "()Z", "")]
        public unsafe bool Is3ds2()
        {
            // Same virtual call as Is3ds1, but for the separate Java method is3ds2().
            const string __id = "is3ds2.()Z";
            return _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
        }
    }

    /// <summary>
    /// Wraps the Java enum StripeIntent$Status. Its seven constants below are each read from a
    /// static field in the same way as the NextActionType constants.
    /// </summary>
    [Register("com/stripe/android/model/StripeIntent$Status", DoNotGenerateAcw = true)]
    public sealed class StripeIntentStatus : Java.Lang.Enum
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/model/StripeIntent$Status", typeof(StripeIntentStatus));

        [Register("Canceled")]
        public static StripeIntentStatus Canceled
        {
            get
            {
                const string __id = "Canceled.Lcom/stripe/android/model/StripeIntent$Status;";
                // Each access reads the static field again and wraps the result. Comparing two
                // results is therefore a comparison of wrappers, not of field reads.
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Processing")]
        public static StripeIntentStatus Processing
        {
            get
            {
                const string __id = "Processing.Lcom/stripe/android/model/StripeIntent$Status;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RequiresAction")]
        public static StripeIntentStatus RequiresAction
        {
            get
            {
                const string __id = "RequiresAction.Lcom/stripe/android/model/StripeIntent$Status;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RequiresCapture")]
        public static StripeIntentStatus RequiresCapture
        {
            get
            {
                const string __id = "RequiresCapture.Lcom/stripe/android/model/StripeIntent$Status;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RequiresConfirmation")]
        public static StripeIntentStatus RequiresConfirmation
        {
            get
            {
                const string __id = "RequiresConfirmation.Lcom/stripe/android/model/StripeIntent$Status;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("RequiresPaymentMethod")]
        public static StripeIntentStatus RequiresPaymentMethod
        {
            get
            {
                const string __id = "RequiresPaymentMethod.Lcom/stripe/android/model/StripeIntent$Status;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("Succeeded")]
        public static StripeIntentStatus Succeeded
        {
            get
            {
                const string __id = "Succeeded.Lcom/stripe/android/model/StripeIntent$Status;";
                // The last of the status constants. Adding another one needs a matching static
                // field on the Java class, or the id lookup fails.
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The same code field as on NextActionType, but resolved through this class's own table.
        /// </summary>
        [Register("code")]
        public string Code
        {
            get
            {
                const string __id = "code.Ljava/lang/String;";
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                return JNIEnv.GetString(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                const string __id = "code.Ljava/lang/String;";
                // Creates a Java string for the new value. Writing it changes the field on the
                // shared constant, so the new value is seen everywhere that constant is used.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal StripeIntentStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls Status.fromCode on the Java side with the string converted to a Java string. Any
        /// mapping from code to constant happens there.
        /// </summary>
        [Register("fromCode", "(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$Status;", "")]
        public static unsafe StripeIntentStatus FromCode(string code)
        {
            const string __id = "fromCode.(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$Status;";
            IntPtr native_code = JNIEnv.NewString(code);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_code);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_code);
            }
        }

        /// <summary>
        /// Matches declared constant names such as "RequiresAction". A name that matches no
        /// constant makes Java throw IllegalArgumentException.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$Status;", "")]
        public static unsafe StripeIntentStatus ValueOf(string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$Status;";
            IntPtr native_name = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return Java.Lang.Object.GetObject<StripeIntentStatus>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        /// <summary>
        /// Returns a fresh managed array holding every status constant, in the order Java reports
        /// them.
        /// </summary>
        [Register("values", "()[Lcom/stripe/android/model/StripeIntent$Status;", "")]
        public static unsafe StripeIntentStatus[] Values()
        {
            const string __id = "values.()[Lcom/stripe/android/model/StripeIntent$Status;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return (StripeIntentStatus[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(StripeIntentStatus));
        }
    }

    /// <summary>
    /// Wraps the Java enum StripeIntent$Usage. Its three constants follow below.
    /// </summary>
    [Register("com/stripe/android/model/StripeIntent$Usage", DoNotGenerateAcw = true)]
    public sealed class StripeIntentUsage : Java.Lang.Enum
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/model/StripeIntent$Usage", typeof(StripeIntentUsage));

        [Register("OffSession")]
        public static StripeIntentUsage OffSession
        {
            get
            {
                const string __id = "OffSession.Lcom/stripe/android/model/StripeIntent$Usage;";
                // Reads the OffSession static field and wraps the resulting local reference, which
                // GetObject then releases.
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentUsage>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("OnSession")]
        public static StripeIntentUsage OnSession
        {
            get
            {
                const string __id = "OnSession.Lcom/stripe/android/model/StripeIntent$Usage;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentUsage>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("OneTime")]
        public static StripeIntentUsage OneTime
        {
            get
            {
                const string __id = "OneTime.Lcom/stripe/android/model/StripeIntent$Usage;";
                var __v = _members.StaticFields.GetObjectValue(__id);
                return Java.Lang.Object.GetObject<StripeIntentUsage>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The usage constant's code field, read and written directly on the Java object.
        /// </summary>
        [Register("code")]
        public string Code
        {
            get
            {
                const string __id = "code.Ljava/lang/String;";
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                return JNIEnv.GetString(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                const string __id = "code.Ljava/lang/String;";
                // Creates the Java string that SetValue stores. Its local reference is deleted in
                // the finally block whether or not the store succeeds.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(native_value, JniObjectReferenceType.Invalid));
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal wrap-only constructor; instances reach C# only through the static fields,
        /// FromCode, ValueOf or Values.
        /// </summary>
        internal StripeIntentUsage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls Usage.fromCode with one Java string argument and wraps the constant it returns.
        /// </summary>
        [Register("fromCode", "(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$Usage;", "")]
        public static unsafe StripeIntentUsage FromCode(string code)
        {
            const string __id = "fromCode.(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$Usage;";
            IntPtr native_code = JNIEnv.NewString(code);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_code);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return Java.Lang.Object.GetObject<StripeIntentUsage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_code);
            }
        }

        /// <summary>
        /// Converts the name to a Java string and calls the built-in valueOf, which accepts only
        /// the exact declared names: OffSession, OnSession or OneTime.
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$Usage;", "")]
        public static unsafe StripeIntentUsage ValueOf(string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/stripe/android/model/StripeIntent$Usage;";
            IntPtr native_name = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return Java.Lang.Object.GetObject<StripeIntentUsage>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        /// <summary>
        /// Calls values() with no arguments and converts the returned Java array into a
        /// StripeIntentUsage array whose length equals the number of Java constants.
        /// </summary>
        [Register("values", "()[Lcom/stripe/android/model/StripeIntent$Usage;", "")]
        public static unsafe StripeIntentUsage[] Values()
        {
            const string __id = "values.()[Lcom/stripe/android/model/StripeIntent$Usage;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return (StripeIntentUsage[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(StripeIntentUsage));
        }
    }
}
