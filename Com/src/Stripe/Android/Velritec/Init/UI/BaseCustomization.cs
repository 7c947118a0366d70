/*
 * Exposes a Java customization class and a Java button-customization interface to managed code,
 * and lets managed subclasses serve as their Java counterparts. Managed-to-Java calls on
 * BaseCustomization go through the static `_members` descriptor, keyed by strings that join a
 * method name with its JNI signature. IButtonCustomizationInvoker instead looks up raw JNI method
 * IDs against the wrapped object's own class. Java-to-managed calls arrive through static `n_`
 * methods. The delegates for these are built lazily by the `Get...Handler` methods that the
 * Register attributes name, then cached in static `cb_` fields. BaseCustomizationInvoker and
 * IButtonCustomizationInvoker wrap Java objects that have no managed peer of their own, forwarding
 * each member to Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Init.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='BaseCustomization' and count(have-extends-subclasses) = 0]"
	[global::Android.Runtime.Register ("com/stripe/android/velritec/init/ui/BaseCustomization", DoNotGenerateAcw=true)]
	public abstract class BaseCustomization : global::Java.Lang.Object, global::Android.OS.IParcelable, ICustomization {
		/// <summary>
		/// Each `cb_` field caches the delegate for one `n_` callback: it is null until its handler
		/// method first runs and is reused afterwards. Holding it in a static field keeps the
		/// delegate from being collected while native code may still call it.
		/// </summary>
		static Delegate? cb_getTextColor;
		static Delegate? cb_setTextColor_Ljava_lang_String_;
		static Delegate? cb_getTextFontName;
		static Delegate? cb_setTextFontName_Ljava_lang_String_;
		static Delegate? cb_getTextFontSize;
		static Delegate? cb_setTextFontSize_I;
		static Delegate? cb_writeToParcel_Landroid_os_Parcel_I;
		static Delegate? cb_describeContents;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='BaseCustomization']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public abstract int DescribeContents ();

		/// <summary>
		/// Hides the base member so code using this type gets the JNI class handle that `_members`
		/// resolved for the Java BaseCustomization class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's `_members` makes the base Java.Lang.Object machinery resolve
		/// members against the BaseCustomization JNI class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the BaseCustomization class handle as the threshold class; ThresholdType below
		/// gives the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is NOT declared in the managed library, but it's required so that the type
		// can be activated from unmanaged code.
		protected BaseCustomization (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The getter's Register attribute names this method. On its first call it wraps
		/// n_GetTextColor in a JNI-callable delegate; later calls return the same cached delegate.
		/// </summary>
		static Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor == null)
				cb_getTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextColor);
			return cb_getTextColor;
		}

		/// <summary>
		/// Runs when Java calls getTextColor on an object backed by a managed subclass. It reads
		/// TextColor through the managed property, so a managed override decides the value, then
		/// returns it as a new Java string reference.
		/// </summary>
		static IntPtr n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer looks up the managed peer without taking ownership of the caller's
			// reference. The `!` asserts that a peer exists for the incoming handle.
			global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextColor);
		}

		static Delegate GetSetTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_setTextColor_Ljava_lang_String_ == null)
				cb_setTextColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextColor_Ljava_lang_String_);
			return cb_setTextColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string without freeing the caller's reference, then assigns
		/// through the property so any managed override of the setter runs.
		/// </summary>
		static void n_SetTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TextColor = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='BaseCustomization']/method[@name='getTextColor' and count(parameter)=0]"
		public virtual unsafe string? TextColor {
			// The getter calls Java getTextColor virtually. TransferLocalRef tells GetString to
			// release the returned local reference once it has copied the characters into a
			// managed string.
			[global::Android.Runtime.Register ("getTextColor", "()Ljava/lang/String;", "GetGetTextColorHandler")]
			get {
				const string __id = "getTextColor.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTextColor", "(Ljava/lang/String;)V", "GetSetTextColor_Ljava_lang_String_Handler")]
			set {
				// The `__id` text joins the Java method name with its JNI signature. `_members`
				// uses it as the key to find, and cache, the matching method ID.
				const string __id = "setTextColor.(Ljava/lang/String;)V";
				// NewString creates a local reference that this setter owns. The finally block
				// deletes it even if the Java call throws, so repeated sets do not pile up local
				// references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Space for the single argument is taken from the stack, which is why the
					// property is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same lazy, cached delegate pattern as GetGetTextColorHandler, here for
		/// n_GetTextFontName.
		/// </summary>
		static Delegate GetGetTextFontNameHandler ()
		{
			if (cb_getTextFontName == null)
				cb_getTextFontName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextFontName);
			return cb_getTextFontName;
		}

		/// <summary>
		/// Java-side entry for getTextFontName. It reads the managed property and hands back a
		/// fresh Java string.
		/// </summary>
		static IntPtr n_GetTextFontName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextFontName);
		}

		static Delegate GetSetTextFontName_Ljava_lang_String_Handler ()
		{
			if (cb_setTextFontName_Ljava_lang_String_ == null)
				cb_setTextFontName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextFontName_Ljava_lang_String_);
			return cb_setTextFontName_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into managed form and routes it through the TextFontName setter.
		/// </summary>
		static void n_SetTextFontName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TextFontName = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='BaseCustomization']/method[@name='getTextFontName' and count(parameter)=0]"
		public virtual unsafe string? TextFontName {
			// Reads the font name from Java and frees the returned local reference after
			// conversion.
			[global::Android.Runtime.Register ("getTextFontName", "()Ljava/lang/String;", "GetGetTextFontNameHandler")]
			get {
				const string __id = "getTextFontName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTextFontName", "(Ljava/lang/String;)V", "GetSetTextFontName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTextFontName.(Ljava/lang/String;)V";
				// The temporary Java string lives only for this call, and the finally block always
				// releases it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetTextFontSizeHandler ()
		{
			if (cb_getTextFontSize == null)
				cb_getTextFontSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextFontSize);
			return cb_getTextFontSize;
		}

		/// <summary>
		/// An int needs no conversion, so the managed property value is returned to Java as is.
		/// </summary>
		static int n_GetTextFontSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TextFontSize;
		}

		static Delegate GetSetTextFontSize_IHandler ()
		{
			if (cb_setTextFontSize_I == null)
				cb_setTextFontSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextFontSize_I);
			return cb_setTextFontSize_I;
		}

		/// <summary>
		/// The JNI int arrives as a plain int and is assigned through the property, so an override
		/// of the setter runs.
		/// </summary>
		static void n_SetTextFontSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TextFontSize = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='BaseCustomization']/method[@name='getTextFontSize' and count(parameter)=0]"
		public virtual unsafe int TextFontSize {
			[global::Android.Runtime.Register ("getTextFontSize", "()I", "GetGetTextFontSizeHandler")]
			get {
				const string __id = "getTextFontSize.()I";
				// The Int32 variant returns the primitive directly, with no reference to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setTextFontSize", "(I)V", "GetSetTextFontSize_IHandler")]
			set {
				const string __id = "setTextFontSize.(I)V";
				// No Java object is created for an int argument, so unlike the string setters this
				// needs no try/finally cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java-side entry for writeToParcel. It wraps the Parcel handle without taking ownership
		/// and casts the raw int flags straight to ParcelableWriteFlags. Any int value passes
		/// through unchecked, for example 1 becomes the value 1 of that enum.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Parcel? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			// The `!` asserts that the parcel is not null before passing it to the managed
			// override.
			__this.WriteToParcel (p0!, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='BaseCustomization']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			// Calls Java writeToParcel on this object, using the descriptor's
			// `(Landroid/os/Parcel;I)V` signature.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null parcel is sent as IntPtr.Zero, which reaches Java as a null reference.
			// Otherwise the parcel's existing JNI handle is passed, and no new reference is
			// created.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The enum flags are sent as their underlying int value.
			__args [1] = new JniArgumentValue ((int) p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Lazily builds and caches the delegate that lets Java reach the managed DescribeContents.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Forwards Java describeContents to the abstract managed method, so the concrete managed
		/// subclass supplies the value Java receives.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.BaseCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DescribeContents ();
		}

		/// <summary>
		/// One static descriptor ties the JNI class name to this managed type. Every
		/// InstanceMethods call above looks up its method ID through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/init/ui/BaseCustomization", typeof (BaseCustomization));
	}

	[global::Android.Runtime.Register ("com/stripe/android/velritec/init/ui/BaseCustomization", DoNotGenerateAcw=true)]
	internal class BaseCustomizationInvoker : BaseCustomization {

		/// <summary>
		/// Wraps an existing Java object handle. The transfer value decides whether this wrapper
		/// takes over the incoming reference.
		/// </summary>
		public BaseCustomizationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// The invoker's own `_members` records BaseCustomizationInvoker as the managed peer type
		/// while sharing the same Java class name.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='BaseCustomization']/method[@name='describeContents' and count(parameter)=0]"
		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public override unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			// The abstract variant calls the Java describeContents implementation of the wrapped
			// object and returns its int.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		/// <summary>
		/// Separate from the base descriptor so that ManagedPeerType reports the invoker type
		/// rather than the abstract class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/init/ui/BaseCustomization", typeof (BaseCustomizationInvoker));
	}
}

namespace Com.Stripe.Android.Velritec.Init.UI {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/interface[@name='ButtonCustomization']"
	[Register ("com/stripe/android/velritec/init/ui/ButtonCustomization", "", "Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker")]
	public interface IButtonCustomization : ICustomization {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/interface[@name='ButtonCustomization']/method[@name='getBackgroundColor' and count(parameter)=0]"
		string BackgroundColor {
			// Each interface Register entry names its handler together with the invoker type and
			// assembly. The runtime then finds the `Get...Handler` methods in
			// IButtonCustomizationInvoker, because the interface itself cannot hold them.
			[Register ("getBackgroundColor", "()Ljava/lang/String;", "GetGetBackgroundColorHandler:Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setBackgroundColor", "(Ljava/lang/String;)V", "GetSetBackgroundColor_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/interface[@name='ButtonCustomization']/method[@name='getCornerRadius' and count(parameter)=0]"
		int CornerRadius {
			// CornerRadius uses the `()I` and `(I)V` signatures, so its values cross as plain
			// ints.
			[Register ("getCornerRadius", "()I", "GetGetCornerRadiusHandler:Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setCornerRadius", "(I)V", "GetSetCornerRadius_IHandler:Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/interface[@name='ButtonCustomization']"
	[global::Android.Runtime.Register ("com/stripe/android/velritec/init/ui/ButtonCustomization", DoNotGenerateAcw=true)]
	internal class IButtonCustomizationInvoker : global::Java.Lang.Object, IButtonCustomization {
		/// <summary>
		/// Per-instance global reference to the wrapped object's actual Java class, not the
		/// interface class. All `id_` method lookups on this instance resolve against it, and
		/// Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject. It returns the managed wrapper for a handle typed as the
		/// interface, or null when none is produced.
		/// </summary>
		public static new IButtonCustomization? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IButtonCustomization> (handle, transfer);
		}

		/// <summary>
		/// The interface's own class handle, used only by Validate to check the incoming object.
		/// </summary>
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
		/// Runs before the base constructor stores the handle. If the Java object does not
		/// implement ButtonCustomization, it throws InvalidCastException naming the object's real
		/// class, so no invalid wrapper is ever built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.init.ui.ButtonCustomization"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once and zeroes the field, so a second Dispose skips
		/// the delete and does not free it twice. Base disposal then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base call, so construction fails before any class lookup on a
		/// wrong object.
		/// </summary>
		public IButtonCustomizationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame.
			// It is promoted to a global reference for the instance's lifetime, and the local copy
			// is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate caches for the BackgroundColor callbacks, null until their handler
		/// methods first run.
		/// </summary>
		static Delegate? cb_getBackgroundColor;
		static Delegate? cb_setBackgroundColor_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate through which Java reaches n_GetBackgroundColor.
		/// </summary>
		static Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor == null)
				cb_getBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackgroundColor);
			return cb_getBackgroundColor;
		}

		/// <summary>
		/// Java-side entry for getBackgroundColor. It reads the managed property and returns a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.BackgroundColor);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetBackgroundColor_Ljava_lang_String_Handler ()
		{
			if (cb_setBackgroundColor_Ljava_lang_String_ == null)
				cb_setBackgroundColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBackgroundColor_Ljava_lang_String_);
			return cb_setBackgroundColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument without freeing the caller's reference and assigns it through
		/// the interface property.
		/// </summary>
		static void n_SetBackgroundColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance and stay zero until first use. They are resolved
		/// against this instance's class_ref, so two wrappers of different Java classes never share
		/// an ID.
		/// </summary>
		IntPtr id_getBackgroundColor;
		IntPtr id_setBackgroundColor_Ljava_lang_String_;
		public unsafe string? BackgroundColor {
			get {
				if (id_getBackgroundColor == IntPtr.Zero)
					id_getBackgroundColor = JNIEnv.GetMethodID (class_ref, "getBackgroundColor", "()Ljava/lang/String;");
				// Calls through the cached ID on the wrapped handle. TransferLocalRef makes
				// GetString free the returned local reference after copying.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBackgroundColor), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setBackgroundColor_Ljava_lang_String_ == IntPtr.Zero)
					id_setBackgroundColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBackgroundColor", "(Ljava/lang/String;)V");
				// The Java string created here is deleted after the call, so each set releases the
				// one local reference it made.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBackgroundColor_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getCornerRadius;
		static Delegate? cb_setCornerRadius_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached delegate pattern, for n_GetCornerRadius.
		/// </summary>
		static Delegate GetGetCornerRadiusHandler ()
		{
			if (cb_getCornerRadius == null)
				cb_getCornerRadius = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCornerRadius);
			return cb_getCornerRadius;
		}

		/// <summary>
		/// Returns the managed CornerRadius unchanged to Java.
		/// </summary>
		static int n_GetCornerRadius (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CornerRadius;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetCornerRadius_IHandler ()
		{
			if (cb_setCornerRadius_I == null)
				cb_setCornerRadius_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCornerRadius_I);
			return cb_setCornerRadius_I;
		}

		/// <summary>
		/// Assigns the Java int straight to the managed CornerRadius.
		/// </summary>
		static void n_SetCornerRadius_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CornerRadius = p0;
		}
#pragma warning restore 0169

		IntPtr id_getCornerRadius;
		IntPtr id_setCornerRadius_I;
		/// <summary>
		/// The int getter and setter look up their method IDs once per instance and pass values
		/// with no reference handling.
		/// </summary>
		public unsafe int CornerRadius {
			get {
				if (id_getCornerRadius == IntPtr.Zero)
					id_getCornerRadius = JNIEnv.GetMethodID (class_ref, "getCornerRadius", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getCornerRadius);
			}
			set {
				if (id_setCornerRadius_I == IntPtr.Zero)
					id_setCornerRadius_I = JNIEnv.GetMethodID (class_ref, "setCornerRadius", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCornerRadius_I, __args);
			}
		}

		/// <summary>
		/// TextColor and the members below come from ICustomization. They are wired in the same way
		/// as the button members: a cached delegate for Java-to-managed calls, and a lazily
		/// resolved per-instance method ID for managed-to-Java calls.
		/// </summary>
		static Delegate? cb_getTextColor;
		static Delegate? cb_setTextColor_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor == null)
				cb_getTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextColor);
			return cb_getTextColor;
		}

		static IntPtr n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextColor);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTextColor_Ljava_lang_String_Handler ()
		{
			if (cb_setTextColor_Ljava_lang_String_ == null)
				cb_setTextColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextColor_Ljava_lang_String_);
			return cb_setTextColor_Ljava_lang_String_;
		}

		/// <summary>
		/// Hands Java's string to the managed TextColor setter without taking ownership of the
		/// caller's reference.
		/// </summary>
		static void n_SetTextColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TextColor = p0;
		}
#pragma warning restore 0169

		IntPtr id_getTextColor;
		IntPtr id_setTextColor_Ljava_lang_String_;
		/// <summary>
		/// Uses the `()Ljava/lang/String;` and `(Ljava/lang/String;)V` signatures that
		/// BaseCustomization also declares for these accessors.
		/// </summary>
		public unsafe string? TextColor {
			get {
				if (id_getTextColor == IntPtr.Zero)
					id_getTextColor = JNIEnv.GetMethodID (class_ref, "getTextColor", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTextColor), JniHandleOwnership.TransferLocalRef);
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
		/// Static delegate caches for the TextFontName callbacks, filled on first use.
		/// </summary>
		static Delegate? cb_getTextFontName;
		static Delegate? cb_setTextFontName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTextFontNameHandler ()
		{
			if (cb_getTextFontName == null)
				cb_getTextFontName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTextFontName);
			return cb_getTextFontName;
		}

		static IntPtr n_GetTextFontName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.TextFontName);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTextFontName_Ljava_lang_String_Handler ()
		{
			if (cb_setTextFontName_Ljava_lang_String_ == null)
				cb_setTextFontName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextFontName_Ljava_lang_String_);
			return cb_setTextFontName_Ljava_lang_String_;
		}

		static void n_SetTextFontName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TextFontName = p0;
		}
#pragma warning restore 0169

		IntPtr id_getTextFontName;
		IntPtr id_setTextFontName_Ljava_lang_String_;
		/// <summary>
		/// Looks up the method ID on first access, then reads or writes the font name as a Java
		/// string, freeing any local reference it creates.
		/// </summary>
		public unsafe string? TextFontName {
			get {
				if (id_getTextFontName == IntPtr.Zero)
					id_getTextFontName = JNIEnv.GetMethodID (class_ref, "getTextFontName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTextFontName), JniHandleOwnership.TransferLocalRef);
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
		/// Static delegate caches for the TextFontSize callbacks, filled on first use.
		/// </summary>
		static Delegate? cb_getTextFontSize;
		static Delegate? cb_setTextFontSize_I;
#pragma warning disable 0169
		static Delegate GetGetTextFontSizeHandler ()
		{
			if (cb_getTextFontSize == null)
				cb_getTextFontSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextFontSize);
			return cb_getTextFontSize;
		}

		static int n_GetTextFontSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TextFontSize;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTextFontSize_IHandler ()
		{
			if (cb_setTextFontSize_I == null)
				cb_setTextFontSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextFontSize_I);
			return cb_setTextFontSize_I;
		}

		static void n_SetTextFontSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TextFontSize = p0;
		}
#pragma warning restore 0169

		IntPtr id_getTextFontSize;
		IntPtr id_setTextFontSize_I;
		/// <summary>
		/// Plain int accessors: each resolves its method ID on first use and passes the value
		/// through JValue without conversion.
		/// </summary>
		public unsafe int TextFontSize {
			get {
				if (id_getTextFontSize == IntPtr.Zero)
					id_getTextFontSize = JNIEnv.GetMethodID (class_ref, "getTextFontSize", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getTextFontSize);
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
		/// Ties the ButtonCustomization interface name to the invoker type. It supplies
		/// java_class_ref for Validate and the threshold type for this wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/init/ui/ButtonCustomization", typeof (IButtonCustomizationInvoker));
	}
}
