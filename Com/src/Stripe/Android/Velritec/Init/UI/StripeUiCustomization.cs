/*
 * Wraps the Java StripeUiCustomization class, which collects label, text box, toolbar and
 * per-button customizations for the SDK UI. Every member forwards to the Java object through the
 * static _members table, calling Java getters, setters and helpers nonvirtually. Object results
 * are wrapped with GetObject, which takes over the returned local reference. Instances come from
 * the public constructor, from CreateWithAppTheme, or from an existing Java handle. As a
 * Parcelable, an instance can be written to a Parcel and rebuilt through the Java CREATOR.
 * Equality and hashing follow the Java implementation.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Init.UI
{
	/// <summary>
	/// This class allows implementors to customize the UI according to their branding.
	/// </summary>
	/// <seealso cref="Java.Lang.Object" />
	/// <seealso cref="Android.OS.IParcelable" />
	[Register("com/stripe/android/velritec/init/ui/StripeUiCustomization", DoNotGenerateAcw = true)]
	public sealed class StripeUiCustomization : Java.Lang.Object, IParcelable, IUiCustomization
	{
		/// <summary>
		/// Lookup table for the Java class. Every property and method below resolves its JNI method
		/// ID through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/velritec/init/ui/StripeUiCustomization", typeof(StripeUiCustomization));

		/// <summary>
		/// Reads the Java static CREATOR field on every access and wraps it. Android uses this
		/// creator to rebuild an instance from a Parcel written by WriteToParcel.
		/// </summary>
		[Register("CREATOR")]
		public static IParcelableCreator Creator
		{
			get
			{
				var field = _members.StaticFields.GetObjectValue("CREATOR.Landroid/os/Parcelable$Creator;");
				return Java.Lang.Object.GetObject<IParcelableCreator>(field.Handle, JniHandleOwnership.TransferLocalRef);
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

		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only binding code can wrap an existing Java StripeUiCustomization handle.
		/// </summary>
		internal StripeUiCustomization(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java StripeUiCustomization through its no-argument constructor. Null is
		/// passed as the argument array because the ()V signature takes no arguments.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public StripeUiCustomization() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";
			// A handle already set means an existing Java object is being wrapped, so no new one
			// is constructed.
			if (Handle != IntPtr.Zero)
				return;

			var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}

		/// <summary>
		/// Nothing is cached on the managed side, so every read and write crosses JNI to the Java
		/// getter or setter.
		/// </summary>
		public unsafe ILabelCustomization LabelCustomization
		{
			[Register("getLabelCustomization", "()Lcom/stripe/android/velritec/init/ui/LabelCustomization;", "")]
			get
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getLabelCustomization.()Lcom/stripe/android/velritec/init/ui/LabelCustomization;", this, null);
				return Java.Lang.Object.GetObject<ILabelCustomization>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setLabelCustomization", "(Lcom/stripe/android/velritec/init/ui/LabelCustomization;)V", "")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// The interface value is cast to Java.Lang.Object to reach its JNI handle, so a
				// managed implementation that is not a Java.Lang.Object fails the cast. Null is
				// passed to Java as null.
				args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setLabelCustomization.(Lcom/stripe/android/velritec/init/ui/LabelCustomization;)V", this, args);
			}
		}

		/// <summary>
		/// Same get/set pattern as LabelCustomization, applied to the text box settings.
		/// </summary>
		public unsafe ITextBoxCustomization TextBoxCustomization
		{
			[Register("getTextBoxCustomization", "()Lcom/stripe/android/velritec/init/ui/TextBoxCustomization;", "")]
			get
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getTextBoxCustomization.()Lcom/stripe/android/velritec/init/ui/TextBoxCustomization;", this, null);
				return Java.Lang.Object.GetObject<ITextBoxCustomization>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setTextBoxCustomization", "(Lcom/stripe/android/velritec/init/ui/TextBoxCustomization;)V", "")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setTextBoxCustomization.(Lcom/stripe/android/velritec/init/ui/TextBoxCustomization;)V", this, args);
			}
		}

		/// <summary>
		/// Same get/set pattern as LabelCustomization, applied to the toolbar settings.
		/// </summary>
		public unsafe IToolbarCustomization ToolbarCustomization
		{
			[Register("getToolbarCustomization", "()Lcom/stripe/android/velritec/init/ui/ToolbarCustomization;", "")]
			get
			{
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getToolbarCustomization.()Lcom/stripe/android/velritec/init/ui/ToolbarCustomization;", this, null);
				return Java.Lang.Object.GetObject<IToolbarCustomization>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setToolbarCustomization", "(Lcom/stripe/android/velritec/init/ui/ToolbarCustomization;)V", "")]
			set
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setToolbarCustomization.(Lcom/stripe/android/velritec/init/ui/ToolbarCustomization;)V", this, args);
			}
		}

		/// <summary>
		/// Static factory that has the Java side build a customization from the given Activity. A
		/// null p0 is passed as null, and the wrapper takes over the returned local reference.
		/// </summary>
		[Register("createWithAppTheme", "(Landroid/app/Activity;)Lcom/stripe/android/velritec/init/ui/StripeUiCustomization;", "")]
		public static unsafe StripeUiCustomization CreateWithAppTheme(Activity p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			var result = _members.StaticMethods.InvokeObjectMethod("createWithAppTheme.(Landroid/app/Activity;)Lcom/stripe/android/velritec/init/ui/StripeUiCustomization;", args);
			return Java.Lang.Object.GetObject<StripeUiCustomization>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Part of the Parcelable contract. The value comes straight from the Java implementation.
		/// </summary>
		[Register("describeContents", "()I", "")]
		public int DescribeContents()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method("describeContents.()I", this, null);
		}

		/// <summary>
		/// Overrides only the Java.Lang.Object overload of Equals. The comparison runs in Java's
		/// equals, so two distinct wrappers compare equal whenever the Java objects do.
		/// </summary>
		[Register("equals", "(Ljava/lang/Object;)Z", "")]
		public sealed override unsafe bool Equals(Java.Lang.Object p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("equals.(Ljava/lang/Object;)Z", this, args);
		}

		/// <summary>
		/// Looks up the button customization for a button type given as the Java ButtonType object.
		/// The string overload below does the same lookup by name.
		/// </summary>
		[Register("getButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;)Lcom/stripe/android/velritec/init/ui/ButtonCustomization;", "")]
		public unsafe IButtonCustomization GetButtonCustomization(UiCustomizationButtonType p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getButtonCustomization.(Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;)Lcom/stripe/android/velritec/init/ui/ButtonCustomization;", this, args);
			return Java.Lang.Object.GetObject<IButtonCustomization>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("getButtonCustomization", "(Ljava/lang/String;)Lcom/stripe/android/velritec/init/ui/ButtonCustomization;", "")]
		public unsafe IButtonCustomization GetButtonCustomization(string p0)
		{
			// The name becomes a new JNI local reference that the call does not keep. The finally
			// block deletes it even when the Java call throws, so repeated lookups do not pile up
			// local references.
			IntPtr nativeName = JNIEnv.NewString(p0);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				args[0] = new JniArgumentValue(nativeName);
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getButtonCustomization.(Ljava/lang/String;)Lcom/stripe/android/velritec/init/ui/ButtonCustomization;", this, args);
				return Java.Lang.Object.GetObject<IButtonCustomization>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeName);
			}
		}

		/// <summary>
		/// Forwards to Java hashCode, so the hash stays consistent with the Java equals used by
		/// Equals.
		/// </summary>
		[Register("hashCode", "()I", "")]
		public sealed override int GetHashCode()
		{
			return _members.InstanceMethods.InvokeNonvirtualInt32Method("hashCode.()I", this, null);
		}

		/// <summary>
		/// Stores p0 as the customization for button type p1. Either reference is passed to Java as
		/// null when it is null.
		/// </summary>
		[Register("setButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/ButtonCustomization;Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;)V", "")]
		public unsafe void SetButtonCustomization(IButtonCustomization p0, UiCustomizationButtonType p1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
			args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("setButtonCustomization.(Lcom/stripe/android/velritec/init/ui/ButtonCustomization;Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;)V", this, args);
		}

		/// <summary>
		/// String-keyed form of SetButtonCustomization. The type name is turned into a temporary
		/// Java string and released in finally, as in the string lookup above.
		/// </summary>
		[Register("setButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/ButtonCustomization;Ljava/lang/String;)V", "")]
		public unsafe void SetButtonCustomization(IButtonCustomization p0, string p1)
		{
			IntPtr nativeType = JNIEnv.NewString(p1);
			try
			{
				JniArgumentValue* args = stackalloc JniArgumentValue[2];
				args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				args[1] = new JniArgumentValue(nativeType);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setButtonCustomization.(Lcom/stripe/android/velritec/init/ui/ButtonCustomization;Ljava/lang/String;)V", this, args);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativeType);
			}
		}

		[Register("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel(Parcel p0, [GeneratedEnum] ParcelableWriteFlags p1)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[2];
			args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
			args[1] = new JniArgumentValue((int)p1);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
		}
	}
}
