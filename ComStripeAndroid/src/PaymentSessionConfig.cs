/*
 * Lets managed code use a Java payment-session configuration class and its nested builder through
 * JNI. Each property or method looks up a Java method by its name-and-signature id string in the
 * shared static _members table, invokes it virtually on the Java object, and wraps any returned
 * local reference as a managed object. Each Java method also has a static n_ callback and a lazily
 * cached delegate, both named in its Register attribute, so Java calls reach a managed subclass
 * that overrides the member. Builder setters each return a Builder for chaining, and Build turns
 * the builder into a PaymentSessionConfig. The config implements IParcelable, so it can be written
 * with WriteToParcel and rebuilt through the static Creator.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android {
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to the existing Java class of that name, so no new
	/// Java callable wrapper is produced for it; the name must match the one given to _members.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/PaymentSessionConfig", DoNotGenerateAcw=true)]
	public class PaymentSessionConfig : global::Java.Lang.Object, global::Android.OS.IParcelable {
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// The field id is the field name, a dot, and the field's JNI type descriptor, here
				// android.os.Parcelable.Creator.
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";

				// The field is read again on every access, so each call wraps a fresh local
				// reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to the returned wrapper, which then
				// takes over releasing it.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Callback delegate for getHiddenShippingInfoFields; it stays null until the handler
		/// method below first creates it and is reused after that.
		/// </summary>
		static Delegate cb_getHiddenShippingInfoFields;

		/// <summary>
		/// Returns the JNI class handle from _members; new hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the reported Java class and
		/// managed type always match the table used for lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected PaymentSessionConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The Register attribute on HiddenShippingInfoFields names this method, so the runtime
		/// calls it by name to get the function to register for the Java method.
		/// </summary>
		static Delegate GetGetHiddenShippingInfoFieldsHandler ()
		{
			if (cb_getHiddenShippingInfoFields == null) {
				// _JniMarshal_PP_L fits the callback's shape: the JNI environment and this pointer
				// in, one object reference out.
				cb_getHiddenShippingInfoFields = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetHiddenShippingInfoFields));
			}

			return cb_getHiddenShippingInfoFields;
		}

		/// <summary>
		/// Entry point when Java calls getHiddenShippingInfoFields on an object whose managed
		/// subclass overrides the property.
		/// </summary>
		static IntPtr n_GetHiddenShippingInfoFields (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because native__this belongs to the Java caller, and the wrapper
			// must not release it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed list into a new local reference, which the Java caller receives as
			// the return value.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.HiddenShippingInfoFields);
		}

		public virtual unsafe global::System.Collections.Generic.IList<string> HiddenShippingInfoFields {
			// Lists the Java method name, its JNI signature (no arguments, returns java.util.List)
			// and the handler method above.
			[Register ("getHiddenShippingInfoFields", "()Ljava/util/List;", "GetGetHiddenShippingInfoFieldsHandler")]
			get {
				const string __id = "getHiddenShippingInfoFields.()Ljava/util/List;";
				// Dispatches virtually on the Java side; args is null because the method takes no
				// arguments.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned list as an IList<string> and takes ownership of its local
				// reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isShippingInfoRequired;
		static Delegate GetIsShippingInfoRequiredHandler ()
		{
			if (cb_isShippingInfoRequired == null) {
				cb_isShippingInfoRequired = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsShippingInfoRequired));
			}

			return cb_isShippingInfoRequired;
		}

		/// <summary>
		/// Resolves the managed peer without taking the reference and returns the managed property,
		/// which a subclass may override.
		/// </summary>
		static bool n_IsShippingInfoRequired (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsShippingInfoRequired;
		}

		public virtual unsafe bool IsShippingInfoRequired {
			[Register ("isShippingInfoRequired", "()Z", "GetIsShippingInfoRequiredHandler")]
			get {
				const string __id = "isShippingInfoRequired.()Z";
				// The JNI boolean comes back as a plain bool, so there is no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_isShippingMethodRequired;
		static Delegate GetIsShippingMethodRequiredHandler ()
		{
			if (cb_isShippingMethodRequired == null) {
				cb_isShippingMethodRequired = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsShippingMethodRequired));
			}

			return cb_isShippingMethodRequired;
		}

		static bool n_IsShippingMethodRequired (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsShippingMethodRequired;
		}

		public virtual unsafe bool IsShippingMethodRequired {
			[Register ("isShippingMethodRequired", "()Z", "GetIsShippingMethodRequiredHandler")]
			get {
				// The id is name.signature; ()Z means no arguments and a boolean return.
				const string __id = "isShippingMethodRequired.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getOptionalShippingInfoFields;
		static Delegate GetGetOptionalShippingInfoFieldsHandler ()
		{
			if (cb_getOptionalShippingInfoFields == null) {
				cb_getOptionalShippingInfoFields = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOptionalShippingInfoFields));
			}

			return cb_getOptionalShippingInfoFields;
		}

		static IntPtr n_GetOptionalShippingInfoFields (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the list back to Java as a fresh local reference.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.OptionalShippingInfoFields);
		}

		public virtual unsafe global::System.Collections.Generic.IList<string> OptionalShippingInfoFields {
			[Register ("getOptionalShippingInfoFields", "()Ljava/util/List;", "GetGetOptionalShippingInfoFieldsHandler")]
			get {
				const string __id = "getOptionalShippingInfoFields.()Ljava/util/List;";
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPrepopulatedShippingInfo;
		static Delegate GetGetPrepopulatedShippingInfoHandler ()
		{
			if (cb_getPrepopulatedShippingInfo == null) {
				cb_getPrepopulatedShippingInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPrepopulatedShippingInfo));
			}

			return cb_getPrepopulatedShippingInfo;
		}

		static IntPtr n_GetPrepopulatedShippingInfo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the ShippingInformation object behind the
			// managed value.
			return JNIEnv.ToLocalJniHandle (__this.PrepopulatedShippingInfo);
		}

		public virtual unsafe global::Com.Stripe.Android.Model.ShippingInformation PrepopulatedShippingInfo {
			[Register ("getPrepopulatedShippingInfo", "()Lcom/stripe/android/model/ShippingInformation;", "GetGetPrepopulatedShippingInfoHandler")]
			get {
				const string __id = "getPrepopulatedShippingInfo.()Lcom/stripe/android/model/ShippingInformation;";
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the result as a ShippingInformation object and takes ownership of its
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.ShippingInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for describeContents, which IParcelable requires.
		/// </summary>
		static Delegate cb_describeContents;
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null) {
				cb_describeContents = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_DescribeContents));
			}

			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			// The int result needs no reference handling.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null) {
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_WriteToParcel_Landroid_os_Parcel_I));
			}

			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Java call into writeToParcel: both this and the parcel are wrapped without taking their
		/// references, which stay with the Java caller.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_parcel, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var parcel = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_parcel, JniHandleOwnership.DoNotTransfer);
			// Casts the Java int straight to ParcelableWriteFlags; a C# enum cast keeps any bit
			// value, so unknown flags pass through unchanged.
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (parcel, flags);
		}

		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			// Builds two arguments on the stack: the parcel handle and the flags as an int.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null parcel is sent as IntPtr.Zero, so Java receives null; the cast to
			// Java.Lang.Object gives access to Handle.
			__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
			// Undoes the callback's cast, so a flags value of 1 reaches Java as 1.
			__args [1] = new JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Per-class table of JNI lookups keyed by the Java class name; every member above resolves
		/// its method or field ids through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/PaymentSessionConfig", typeof (global::Com.Stripe.Android.PaymentSessionConfig));

		/// <summary>
		/// Builder for the Java inner class PaymentSessionConfig$Builder; each setter returns a
		/// Builder so calls can be chained before Build.
		/// </summary>
		[global::Android.Runtime.Register ("com/stripe/android/PaymentSessionConfig$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {

			/// <summary>
			/// One callback delegate per Java method, each filled in lazily by its matching
			/// handler.
			/// </summary>
			static Delegate cb_build;
			static Delegate cb_setHiddenShippingInfoFields_arrayLjava_lang_String_;
			static Delegate cb_setOptionalShippingInfoFields_arrayLjava_lang_String_;
			static Delegate cb_setPrepopulatedShippingInfo_Lcom_stripe_android_model_ShippingInformation_;
			static Delegate cb_setShippingInfoRequired_Z;
			static Delegate cb_setShippingMethodsRequired_Z;

			/// <summary>
			/// Reads the Builder's own _members, so the handle is the inner Java class and not the
			/// outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder without running a Java constructor.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register (".ctor", "()V", "")]
			public unsafe Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call with IntPtr.Zero leaves Handle unset; if it is already set, this
				// wrapper is already bound to a Java object, so no second object is made.
				if (Handle != IntPtr.Zero)
					return;

				JniObjectReference __o;

				// Passes the runtime type, so a managed subclass is created as its own Java type.
				__o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Binds the handle before FinishCreateInstance, so the wrapper already refers to
				// the Java object when construction completes; the wrapper now owns that local
				// reference.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			static Delegate GetBuildHandler ()
			{
				if (cb_build == null) {
					cb_build = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Build));
				}

				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calls the managed Build, which a subclass may override, and gives Java a new
				// local reference to the result.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			[Register ("build", "()Lcom/stripe/android/PaymentSessionConfig;", "GetBuildHandler")]
			public virtual unsafe global::Com.Stripe.Android.PaymentSessionConfig Build ()
			{
				const string __id = "build.()Lcom/stripe/android/PaymentSessionConfig;";
				// Invokes Java build() and wraps the returned config, taking ownership of its
				// local reference.
				JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// _JniMarshal_PPL_L takes one object reference argument and returns one.
			/// </summary>
			static Delegate GetSetHiddenShippingInfoFields_arrayLjava_lang_String_Handler ()
			{
				if (cb_setHiddenShippingInfoFields_arrayLjava_lang_String_ == null) {
					cb_setHiddenShippingInfoFields_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetHiddenShippingInfoFields_arrayLjava_lang_String_));
				}

				return cb_setHiddenShippingInfoFields_arrayLjava_lang_String_;
			}

			static IntPtr n_SetHiddenShippingInfoFields_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hiddenShippingInfoFields)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java String array into a new managed string[]; a null Java array
				// becomes null.
				var hiddenShippingInfoFields = (string[]) JNIEnv.GetArray (native_hiddenShippingInfoFields, JniHandleOwnership.DoNotTransfer, typeof (string));
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetHiddenShippingInfoFields (hiddenShippingInfoFields));
				// Writes the managed array back into the Java array, so element changes made by an
				// overriding setter reach the Java caller; this is skipped for null.
				if (hiddenShippingInfoFields != null)
					JNIEnv.CopyArray (hiddenShippingInfoFields, native_hiddenShippingInfoFields);
				return __ret;
			}

			[Register ("setHiddenShippingInfoFields", "([Ljava/lang/String;)Lcom/stripe/android/PaymentSessionConfig$Builder;", "GetSetHiddenShippingInfoFields_arrayLjava_lang_String_Handler")]
			public virtual unsafe global::Com.Stripe.Android.PaymentSessionConfig.Builder SetHiddenShippingInfoFields (params string[] hiddenShippingInfoFields)
			{
				const string __id = "setHiddenShippingInfoFields.([Ljava/lang/String;)Lcom/stripe/android/PaymentSessionConfig$Builder;";
				// Creates the Java array here; the finally block below releases it.
				IntPtr native_hiddenShippingInfoFields = JNIEnv.NewArray (hiddenShippingInfoFields);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_hiddenShippingInfoFields);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps the returned builder reference with ownership; chaining continues on
					// that object.
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even if the Java call throws. It copies the Java array back into the
					// managed array, so changes made on the Java side are visible to the caller,
					// then deletes the local reference. Both steps are skipped when the argument
					// is null.
					if (hiddenShippingInfoFields != null) {
						JNIEnv.CopyArray (native_hiddenShippingInfoFields, hiddenShippingInfoFields);
						JNIEnv.DeleteLocalRef (native_hiddenShippingInfoFields);
					}
				}
			}

			static Delegate GetSetOptionalShippingInfoFields_arrayLjava_lang_String_Handler ()
			{
				if (cb_setOptionalShippingInfoFields_arrayLjava_lang_String_ == null) {
					cb_setOptionalShippingInfoFields_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetOptionalShippingInfoFields_arrayLjava_lang_String_));
				}

				return cb_setOptionalShippingInfoFields_arrayLjava_lang_String_;
			}

			static IntPtr n_SetOptionalShippingInfoFields_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_optionalShippingInfoFields)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Makes a managed copy of the Java array; null stays null.
				var optionalShippingInfoFields = (string[]) JNIEnv.GetArray (native_optionalShippingInfoFields, JniHandleOwnership.DoNotTransfer, typeof (string));
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetOptionalShippingInfoFields (optionalShippingInfoFields));
				if (optionalShippingInfoFields != null)
					JNIEnv.CopyArray (optionalShippingInfoFields, native_optionalShippingInfoFields);
				return __ret;
			}

			[Register ("setOptionalShippingInfoFields", "([Ljava/lang/String;)Lcom/stripe/android/PaymentSessionConfig$Builder;", "GetSetOptionalShippingInfoFields_arrayLjava_lang_String_Handler")]
			public virtual unsafe global::Com.Stripe.Android.PaymentSessionConfig.Builder SetOptionalShippingInfoFields (params string[] optionalShippingInfoFields)
			{
				const string __id = "setOptionalShippingInfoFields.([Ljava/lang/String;)Lcom/stripe/android/PaymentSessionConfig$Builder;";
				IntPtr native_optionalShippingInfoFields = JNIEnv.NewArray (optionalShippingInfoFields);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_optionalShippingInfoFields);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Copies back, then frees the local reference, only when a managed array was
					// supplied.
					if (optionalShippingInfoFields != null) {
						JNIEnv.CopyArray (native_optionalShippingInfoFields, optionalShippingInfoFields);
						JNIEnv.DeleteLocalRef (native_optionalShippingInfoFields);
					}
				}
			}

			static Delegate GetSetPrepopulatedShippingInfo_Lcom_stripe_android_model_ShippingInformation_Handler ()
			{
				if (cb_setPrepopulatedShippingInfo_Lcom_stripe_android_model_ShippingInformation_ == null) {
					cb_setPrepopulatedShippingInfo_Lcom_stripe_android_model_ShippingInformation_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetPrepopulatedShippingInfo_Lcom_stripe_android_model_ShippingInformation_));
				}

				return cb_setPrepopulatedShippingInfo_Lcom_stripe_android_model_ShippingInformation_;
			}

			/// <summary>
			/// Both this and the shipping argument are borrowed references from Java, so neither is
			/// released here.
			/// </summary>
			static IntPtr n_SetPrepopulatedShippingInfo_Lcom_stripe_android_model_ShippingInformation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shippingInfo)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var shippingInfo = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.ShippingInformation> (native_shippingInfo, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrepopulatedShippingInfo (shippingInfo));
			}

			[Register ("setPrepopulatedShippingInfo", "(Lcom/stripe/android/model/ShippingInformation;)Lcom/stripe/android/PaymentSessionConfig$Builder;", "GetSetPrepopulatedShippingInfo_Lcom_stripe_android_model_ShippingInformation_Handler")]
			public virtual unsafe global::Com.Stripe.Android.PaymentSessionConfig.Builder SetPrepopulatedShippingInfo (global::Com.Stripe.Android.Model.ShippingInformation shippingInfo)
			{
				const string __id = "setPrepopulatedShippingInfo.(Lcom/stripe/android/model/ShippingInformation;)Lcom/stripe/android/PaymentSessionConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null shippingInfo reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((shippingInfo == null) ? IntPtr.Zero : shippingInfo.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetShippingInfoRequired_ZHandler ()
			{
				if (cb_setShippingInfoRequired_Z == null) {
					cb_setShippingInfoRequired_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetShippingInfoRequired_Z));
				}

				return cb_setShippingInfoRequired_Z;
			}

			/// <summary>
			/// The JNI boolean arrives already converted to bool, so it goes straight to the
			/// managed setter.
			/// </summary>
			static IntPtr n_SetShippingInfoRequired_Z (IntPtr jnienv, IntPtr native__this, bool shippingInfoRequired)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetShippingInfoRequired (shippingInfoRequired));
			}

			[Register ("setShippingInfoRequired", "(Z)Lcom/stripe/android/PaymentSessionConfig$Builder;", "GetSetShippingInfoRequired_ZHandler")]
			public virtual unsafe global::Com.Stripe.Android.PaymentSessionConfig.Builder SetShippingInfoRequired (bool shippingInfoRequired)
			{
				const string __id = "setShippingInfoRequired.(Z)Lcom/stripe/android/PaymentSessionConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the bool directly as a JNI boolean argument.
				__args [0] = new JniArgumentValue (shippingInfoRequired);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetShippingMethodsRequired_ZHandler ()
			{
				if (cb_setShippingMethodsRequired_Z == null) {
					cb_setShippingMethodsRequired_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetShippingMethodsRequired_Z));
				}

				return cb_setShippingMethodsRequired_Z;
			}

			static IntPtr n_SetShippingMethodsRequired_Z (IntPtr jnienv, IntPtr native__this, bool shippingMethodsRequired)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetShippingMethodsRequired (shippingMethodsRequired));
			}

			[Register ("setShippingMethodsRequired", "(Z)Lcom/stripe/android/PaymentSessionConfig$Builder;", "GetSetShippingMethodsRequired_ZHandler")]
			public virtual unsafe global::Com.Stripe.Android.PaymentSessionConfig.Builder SetShippingMethodsRequired (bool shippingMethodsRequired)
			{
				const string __id = "setShippingMethodsRequired.(Z)Lcom/stripe/android/PaymentSessionConfig$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (shippingMethodsRequired);
				// Like the other setters, wraps the returned Java builder for chaining.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Explicit IObjectBuilder implementation: a caller holding the interface gets the same
			/// config as from Build, typed as Java.Lang.Object through JavaCast.
			/// </summary>
			global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
			{
				return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
			}

			/// <summary>
			/// The Builder's own lookup table, keyed by the inner class name with $. Inside Builder
			/// it hides the outer _members, so every Builder member resolves against the inner
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/PaymentSessionConfig$Builder", typeof (global::Com.Stripe.Android.PaymentSessionConfig.Builder));
		}
	}
}
