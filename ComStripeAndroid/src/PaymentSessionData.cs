/*
 * Exposes the Java class com/stripe/android/PaymentSessionData to managed code as a peer object
 * that also implements Android's IParcelable. Calls in the managed-to-Java direction go through
 * the static _members table, which looks up each Java method by a "name.signature" string and
 * invokes it on the Java instance behind Handle. Calls in the Java-to-managed direction come
 * through the static n_ callbacks, which find the managed peer for a Java reference and forward to
 * the matching virtual member, so C# subclasses can override the Java behavior. Each callback is
 * wrapped in a delegate that is built once by its Get...Handler method, which the Register
 * attribute names, and kept in a static field.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Com.Stripe.Android.Model;

namespace Com.Stripe.Android
{
	// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']"
	[global::Android.Runtime.Register("com/stripe/android/PaymentSessionData", DoNotGenerateAcw = true)]
	public class PaymentSessionData : global::Java.Lang.Object, global::Android.OS.IParcelable
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/field[@name='CREATOR']"
		[Register("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator
		{
			get
			{
				// Reads the static CREATOR field on every access and wraps the returned local
				// reference; TransferLocalRef hands that reference to the wrapper, so it is not
				// leaked or freed twice.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(_members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the class reference held by _members.
		/// </summary>
		internal static IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Supplies the member lookup table the base Java.Lang.Object uses for this type; returning
		/// the shared static instance keeps one set of cached method IDs per type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return _members;
			}
		}

		/// <summary>
		/// Java class used by the base runtime as the threshold when deciding how to dispatch calls
		/// for this instance; it must match the class named in _members.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; the two must describe the same type.
		/// </summary>
		protected override global::System.Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether the wrapper
		/// takes ownership of javaReference and must release it.
		/// </summary>
		protected PaymentSessionData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/constructor[@name='PaymentSessionData' and count(parameter)=0]"
		[Register(".ctor", "()V", "")]
		public unsafe PaymentSessionData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this peer, so building
			// another would leave two Java objects for one managed instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing GetType() lets a managed subclass create an instance of its own Java class
			// rather than the base PaymentSessionData class.
			var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
			// The handle is attached before the Java constructor runs, so any callback that
			// reaches back into managed code during construction finds this peer.
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above, completing the
			// two-step creation.
			_members.InstanceMethods.FinishCreateInstance(__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the getCartTotal callback; null until the handler below is first
		/// requested.
		/// </summary>
		static Delegate cb_getCartTotal;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same one afterward; the name
		/// matches the third Register argument on CartTotal, which is how the runtime finds it.
		/// </summary>
		static Delegate GetGetCartTotalHandler()
		{
			if (cb_getCartTotal == null)
				cb_getCartTotal = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetCartTotal);
			return cb_getCartTotal;
		}

		/// <summary>
		/// Entry point when Java calls getCartTotal on an object with a managed peer; DoNotTransfer
		/// leaves the incoming reference owned by the Java caller.
		/// </summary>
		static long n_GetCartTotal(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).CartTotal;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java long (signature J) read through a virtual Java call, so an override in Java or in a
		/// managed subclass decides the value.
		/// </summary>
		public virtual unsafe long CartTotal
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='getCartTotal' and count(parameter)=0]"
			[Register("getCartTotal", "()J", "GetGetCartTotalHandler")]
			get
			{
				const string __id = "getCartTotal.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the getPaymentMethod callback, filled lazily by the handler below.
		/// </summary>
		static Delegate cb_getPaymentMethod;
#pragma warning disable 0169
		static Delegate GetGetPaymentMethodHandler()
		{
			if (cb_getPaymentMethod == null)
				cb_getPaymentMethod = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetPaymentMethod);
			return cb_getPaymentMethod;
		}

		static IntPtr n_GetPaymentMethod(IntPtr jnienv, IntPtr native__this)
		{
			// ToLocalJniHandle turns the managed result into a fresh local reference for the Java
			// caller; a null property becomes a Java null.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PaymentMethod);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Stripe.Android.Model.PaymentMethod PaymentMethod
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='getPaymentMethod' and count(parameter)=0]"
			[Register("getPaymentMethod", "()Lcom/stripe/android/model/PaymentMethod;", "GetGetPaymentMethodHandler")]
			get
			{
				const string __id = "getPaymentMethod.()Lcom/stripe/android/model/PaymentMethod;";
				// The object returned by Java arrives as a local reference whose ownership passes
				// to the wrapper; a Java null is expected to come back as a null wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the isPaymentReadyToCharge callback.
		/// </summary>
		static Delegate cb_isPaymentReadyToCharge;
#pragma warning disable 0169
		static Delegate GetIsPaymentReadyToChargeHandler()
		{
			if (cb_isPaymentReadyToCharge == null)
				cb_isPaymentReadyToCharge = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsPaymentReadyToCharge);
			return cb_isPaymentReadyToCharge;
		}

		/// <summary>
		/// Forwards the Java read of the ready flag to the managed property so a managed override
		/// of the getter is honored.
		/// </summary>
		static bool n_IsPaymentReadyToCharge(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PaymentReadyToCharge;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setPaymentReadyToCharge callback.
		/// </summary>
		static Delegate cb_setPaymentReadyToCharge_Z;
#pragma warning disable 0169
		static Delegate GetSetPaymentReadyToCharge_ZHandler()
		{
			if (cb_setPaymentReadyToCharge_Z == null)
				cb_setPaymentReadyToCharge_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetPaymentReadyToCharge_Z);
			return cb_setPaymentReadyToCharge_Z;
		}

		/// <summary>
		/// Forwards a Java call to setPaymentReadyToCharge into the managed setter.
		/// </summary>
		static void n_SetPaymentReadyToCharge_Z(IntPtr jnienv, IntPtr native__this, bool paymentReadyToCharge)
		{
			global::Java.Lang.Object.GetObject<PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PaymentReadyToCharge = paymentReadyToCharge;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter maps to isPaymentReadyToCharge and the setter to setPaymentReadyToCharge;
		/// both run the Java methods, so no managed copy of the flag exists.
		/// </summary>
		public virtual unsafe bool PaymentReadyToCharge
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='isPaymentReadyToCharge' and count(parameter)=0]"
			[Register("isPaymentReadyToCharge", "()Z", "GetIsPaymentReadyToChargeHandler")]
			get
			{
				const string __id = "isPaymentReadyToCharge.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='setPaymentReadyToCharge' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register("setPaymentReadyToCharge", "(Z)V", "GetSetPaymentReadyToCharge_ZHandler")]
			set
			{
				const string __id = "setPaymentReadyToCharge.(Z)V";
				// One stack-allocated argument slot matches the single boolean in signature (Z)V;
				// the array lives only for this call.
				var __args = stackalloc JniArgumentValue[1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getShippingInformation callback.
		/// </summary>
		static Delegate cb_getShippingInformation;
#pragma warning disable 0169
		static Delegate GetGetShippingInformationHandler()
		{
			if (cb_getShippingInformation == null)
				cb_getShippingInformation = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetShippingInformation);
			return cb_getShippingInformation;
		}

		static IntPtr n_GetShippingInformation(IntPtr jnienv, IntPtr native__this)
		{
			// Same pattern as the payment method callback: the managed value goes back to Java as
			// a new local reference, or a Java null.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShippingInformation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setShippingInformation callback.
		/// </summary>
		static Delegate cb_setShippingInformation_Lcom_stripe_android_model_ShippingInformation_;
#pragma warning disable 0169
		static Delegate GetSetShippingInformation_Lcom_stripe_android_model_ShippingInformation_Handler()
		{
			if (cb_setShippingInformation_Lcom_stripe_android_model_ShippingInformation_ == null)
				cb_setShippingInformation_Lcom_stripe_android_model_ShippingInformation_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetShippingInformation_Lcom_stripe_android_model_ShippingInformation_);
			return cb_setShippingInformation_Lcom_stripe_android_model_ShippingInformation_;
		}

		static void n_SetShippingInformation_Lcom_stripe_android_model_ShippingInformation_(IntPtr jnienv, IntPtr native__this, IntPtr native_shippingInformation)
		{
			global::Com.Stripe.Android.PaymentSessionData __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming argument stays owned by the Java caller, so it is wrapped without
			// transfer before being handed to the managed setter.
			global::Com.Stripe.Android.Model.ShippingInformation shippingInformation = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.ShippingInformation>(native_shippingInformation, JniHandleOwnership.DoNotTransfer);
			__this.ShippingInformation = shippingInformation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by Java getShippingInformation and setShippingInformation; nothing is stored on
		/// the managed side.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.ShippingInformation ShippingInformation
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='getShippingInformation' and count(parameter)=0]"
			[Register("getShippingInformation", "()Lcom/stripe/android/model/ShippingInformation;", "GetGetShippingInformationHandler")]
			get
			{
				const string __id = "getShippingInformation.()Lcom/stripe/android/model/ShippingInformation;";
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.ShippingInformation>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='setShippingInformation' and count(parameter)=1 and parameter[1][@type='com.stripe.android.model.ShippingInformation']]"
			[Register("setShippingInformation", "(Lcom/stripe/android/model/ShippingInformation;)V", "GetSetShippingInformation_Lcom_stripe_android_model_ShippingInformation_Handler")]
			set
			{
				const string __id = "setShippingInformation.(Lcom/stripe/android/model/ShippingInformation;)V";
				var __args = stackalloc JniArgumentValue[1];
				// A null value is sent as IntPtr.Zero, which the Java setter receives as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getShippingMethod callback.
		/// </summary>
		static Delegate cb_getShippingMethod;
#pragma warning disable 0169
		static Delegate GetGetShippingMethodHandler()
		{
			if (cb_getShippingMethod == null)
				cb_getShippingMethod = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetShippingMethod);
			return cb_getShippingMethod;
		}

		static IntPtr n_GetShippingMethod(IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed ShippingMethod to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShippingMethod);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setShippingMethod callback.
		/// </summary>
		static Delegate cb_setShippingMethod_Lcom_stripe_android_model_ShippingMethod_;
#pragma warning disable 0169
		static Delegate GetSetShippingMethod_Lcom_stripe_android_model_ShippingMethod_Handler()
		{
			if (cb_setShippingMethod_Lcom_stripe_android_model_ShippingMethod_ == null)
				cb_setShippingMethod_Lcom_stripe_android_model_ShippingMethod_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetShippingMethod_Lcom_stripe_android_model_ShippingMethod_);
			return cb_setShippingMethod_Lcom_stripe_android_model_ShippingMethod_;
		}

		static void n_SetShippingMethod_Lcom_stripe_android_model_ShippingMethod_(IntPtr jnienv, IntPtr native__this, IntPtr native_shippingMethod)
		{
			global::Com.Stripe.Android.PaymentSessionData __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java argument without taking ownership, as in the shipping information
			// setter callback.
			global::Com.Stripe.Android.Model.ShippingMethod shippingMethod = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.ShippingMethod>(native_shippingMethod, JniHandleOwnership.DoNotTransfer);
			__this.ShippingMethod = shippingMethod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by Java getShippingMethod and setShippingMethod, in the same way as
		/// ShippingInformation.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.ShippingMethod ShippingMethod
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='getShippingMethod' and count(parameter)=0]"
			[Register("getShippingMethod", "()Lcom/stripe/android/model/ShippingMethod;", "GetGetShippingMethodHandler")]
			get
			{
				const string __id = "getShippingMethod.()Lcom/stripe/android/model/ShippingMethod;";
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.ShippingMethod>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='setShippingMethod' and count(parameter)=1 and parameter[1][@type='com.stripe.android.model.ShippingMethod']]"
			[Register("setShippingMethod", "(Lcom/stripe/android/model/ShippingMethod;)V", "GetSetShippingMethod_Lcom_stripe_android_model_ShippingMethod_Handler")]
			set
			{
				const string __id = "setShippingMethod.(Lcom/stripe/android/model/ShippingMethod;)V";
				var __args = stackalloc JniArgumentValue[1];
				// Null clears the shipping method on the Java side by passing a zero handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getShippingTotal callback.
		/// </summary>
		static Delegate cb_getShippingTotal;
#pragma warning disable 0169
		static Delegate GetGetShippingTotalHandler()
		{
			if (cb_getShippingTotal == null)
				cb_getShippingTotal = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetShippingTotal);
			return cb_getShippingTotal;
		}

		static long n_GetShippingTotal(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShippingTotal;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only Java long, fetched by a virtual call each time it is read; it has no Java
		/// setter.
		/// </summary>
		public virtual unsafe long ShippingTotal
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='getShippingTotal' and count(parameter)=0]"
			[Register("getShippingTotal", "()J", "GetGetShippingTotalHandler")]
			get
			{
				const string __id = "getShippingTotal.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the describeContents callback.
		/// </summary>
		static Delegate cb_describeContents;
#pragma warning disable 0169
		static Delegate GetDescribeContentsHandler()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Forwards the Java describeContents call so a managed override can report the parcel
		/// content flags.
		/// </summary>
		static int n_DescribeContents(IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).DescribeContents();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='describeContents' and count(parameter)=0]"
		[Register("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents()
		{
			const string __id = "describeContents.()I";
			// Part of the IParcelable contract; the returned int is passed through from Java
			// unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the updateIsPaymentReadyToCharge callback.
		/// </summary>
		static Delegate cb_updateIsPaymentReadyToCharge_Lcom_stripe_android_PaymentSessionConfig_;
#pragma warning disable 0169
		static Delegate GetUpdateIsPaymentReadyToCharge_Lcom_stripe_android_PaymentSessionConfig_Handler()
		{
			if (cb_updateIsPaymentReadyToCharge_Lcom_stripe_android_PaymentSessionConfig_ == null)
				cb_updateIsPaymentReadyToCharge_Lcom_stripe_android_PaymentSessionConfig_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_UpdateIsPaymentReadyToCharge_Lcom_stripe_android_PaymentSessionConfig_);
			return cb_updateIsPaymentReadyToCharge_Lcom_stripe_android_PaymentSessionConfig_;
		}

		static bool n_UpdateIsPaymentReadyToCharge_Lcom_stripe_android_PaymentSessionConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_config)
		{
			global::Com.Stripe.Android.PaymentSessionData __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.PaymentSessionConfig config = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionConfig>(native_config, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as the boolean return of
			// updateIsPaymentReadyToCharge.
			bool __ret = __this.UpdateIsPaymentReadyToCharge(config);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='updateIsPaymentReadyToCharge' and count(parameter)=1 and parameter[1][@type='com.stripe.android.PaymentSessionConfig']]"
		[Register("updateIsPaymentReadyToCharge", "(Lcom/stripe/android/PaymentSessionConfig;)Z", "GetUpdateIsPaymentReadyToCharge_Lcom_stripe_android_PaymentSessionConfig_Handler")]
		public virtual unsafe bool UpdateIsPaymentReadyToCharge(global::Com.Stripe.Android.PaymentSessionConfig config)
		{
			// Asks Java to recompute the ready flag from config and return it; the decision is
			// made entirely by the Java method.
			const string __id = "updateIsPaymentReadyToCharge.(Lcom/stripe/android/PaymentSessionConfig;)Z";
			var __args = stackalloc JniArgumentValue[1];
			// A null config is passed to Java as null rather than being rejected here.
			__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the writeToParcel callback.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I(IntPtr jnienv, IntPtr native__this, IntPtr native_parcel, int native_i)
		{
			global::Com.Stripe.Android.PaymentSessionData __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentSessionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel parcel = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel>(native_parcel, JniHandleOwnership.DoNotTransfer);
			// Java passes plain int flags; they are cast straight to ParcelableWriteFlags, so
			// unknown bits are kept rather than dropped.
			global::Android.OS.ParcelableWriteFlags i = (global::Android.OS.ParcelableWriteFlags)native_i;
			__this.WriteToParcel(parcel, i);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentSessionData']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel(global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags i)
		{
			// Writes this object into parcel through the Java implementation; the Creator field is
			// the counterpart that rebuilds it.
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			var __args = stackalloc JniArgumentValue[2];
			__args [0] = new JniArgumentValue ((parcel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parcel).Handle);
			__args [1] = new JniArgumentValue ((int) i);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Static table binding the Java class name to this managed type; every property, method,
		/// constructor and threshold member above resolves Java IDs through it.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/stripe/android/PaymentSessionData", typeof (global::Com.Stripe.Android.PaymentSessionData));
	}
}
