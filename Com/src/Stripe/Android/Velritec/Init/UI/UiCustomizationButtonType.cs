/*
 * Exposes the constants of a Java enum of button kinds as static managed properties, each read
 * from the Java static field of the same name and wrapped as a UiCustomizationButtonType. ValueOf
 * and Values forward to the enum's static valueOf and values methods through the same _members
 * table, which also supplies the class reference and peer type.
 */
using System;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Init.UI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='UiCustomization.ButtonType']"
	[global::Android.Runtime.Register ("com/stripe/android/velritec/init/ui/UiCustomization$ButtonType", DoNotGenerateAcw=true)]
	public sealed class UiCustomizationButtonType : global::Java.Lang.Enum {


		/// <summary>
		/// Shares the class reference held by _members, the same one that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Each read queries the Java static field again, keyed by the field name followed by the
		/// enum's type descriptor. The wrapper takes over the returned local reference through
		/// TransferLocalRef.
		/// </summary>
		[global::Android.Runtime.Register ("CANCEL")]
		public static global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType Cancel {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (_members.StaticFields.GetObjectValue ("CANCEL.Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// All six constant properties share this lookup, and only the field name in the key
		/// differs.
		/// </summary>
		[global::Android.Runtime.Register ("CONTINUE")]
		public static global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType Continue {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (_members.StaticFields.GetObjectValue ("CONTINUE.Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("NEXT")]
		public static global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType Next {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (_members.StaticFields.GetObjectValue ("NEXT.Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("RESEND")]
		public static global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType Resend {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (_members.StaticFields.GetObjectValue ("RESEND.Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("SELECT")]
		public static global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType Select {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (_members.StaticFields.GetObjectValue ("SELECT.Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("SUBMIT")]
		public static global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType Submit {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (_members.StaticFields.GetObjectValue ("SUBMIT.Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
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
		/// Internal, so code outside this assembly cannot construct instances directly; they come
		/// from wrapping existing Java references, such as those that the constant properties and
		/// ValueOf obtain.
		/// </summary>
		internal UiCustomizationButtonType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='UiCustomization.ButtonType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;", "")]
		public static unsafe global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType ValueOf (string p0)
		{
			// The name becomes a Java string local reference, and the finally block deletes it
			// whether valueOf returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the name exactly against the constant names. For example,
				// "NEXT" yields the same constant the Next property reads, while a name with no
				// match makes the Java call throw IllegalArgumentException.
				JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.init.ui']/class[@name='UiCustomization.ButtonType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;", "")]
		public static unsafe global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType[] Values ()
		{
			// The argument list is null because values() takes no parameters. GetArray takes over
			// the returned array reference and converts each element to the managed type, giving a
			// new managed array on every call.
			return (global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType));
		}

		/// <summary>
		/// Binds the nested Java class name, where $ separates the outer UiCustomization class from
		/// ButtonType, to this managed type.
		/// </summary>
		private static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/velritec/init/ui/UiCustomization$ButtonType", typeof (global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType));
	}
}
