/*
 * Wraps a Java enum of payment-method kinds. Three static properties read the constants Card,
 * CardPresent and Ideal from static Java fields, Code reads and writes a string field on a
 * constant, and ValueOf and Values call the enum's static lookup methods. All access goes through
 * the static _members table for the Java enum class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model
{
	public partial class PaymentMethod
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Type']"
		[global::Android.Runtime.Register ("com/stripe/android/model/PaymentMethod$Type", DoNotGenerateAcw=true)]
		public sealed partial class Type : global::Java.Lang.Enum {
			
			// This type isn't guaranteed to have a valid/unique JNI class ref.  It may, for example, alias its Java base type.
			internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Type']/field[@name='Card']"
			[Register ("Card")]
			public static global::Com.Stripe.Android.Model.PaymentMethod.Type Card {
				get {
					// Each read fetches the constant from its static Java field and wraps it, with
					// TransferLocalRef giving the wrapper ownership of the local reference.
					return GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Type> (_members.StaticFields.GetObjectValue ("Card.Lcom/stripe/android/model/PaymentMethod$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Type']/field[@name='CardPresent']"
			[Register ("CardPresent")]
			public static global::Com.Stripe.Android.Model.PaymentMethod.Type CardPresent {
				get {
					return GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Type> (_members.StaticFields.GetObjectValue ("CardPresent.Lcom/stripe/android/model/PaymentMethod$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Type']/field[@name='Ideal']"
			[Register ("Ideal")]
			public static global::Com.Stripe.Android.Model.PaymentMethod.Type Ideal {
				get {
					return GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Type> (_members.StaticFields.GetObjectValue ("Ideal.Lcom/stripe/android/model/PaymentMethod$Type;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Type']/field[@name='code']"
			[Register ("code")]
			public string Code {
				get {
					// Code is an instance field on an enum constant. A Java enum has one object
					// per constant, so a write here changes the value seen by every holder of that
					// constant.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("code.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The new Java string is a local reference that is stored into the field and
					// then deleted in finally, whether or not the write succeeds.
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("code.Ljava/lang/String;", this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Type']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$Type;", "")]
			public static unsafe global::Com.Stripe.Android.Model.PaymentMethod.Type ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$Type;";

				// valueOf matches the exact constant name, so "Card" gives the Card constant. A
				// name with no matching constant makes the Java call throw, and that reaches the
				// caller as an exception.
				IntPtr name_ref = JNIEnv.NewString (name);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (name_ref);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (name_ref);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Type']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/stripe/android/model/PaymentMethod$Type;", "")]
			public static global::Com.Stripe.Android.Model.PaymentMethod.Type[] Values ()
			{
				const string __id = "values.()[Lcom/stripe/android/model/PaymentMethod$Type;";

				try {
					// values returns a Java array of the constants; JNIEnv.GetArray turns it into
					// a managed array of Type wrappers, which is then cast to the typed array.
					return (global::Com.Stripe.Android.Model.PaymentMethod.Type[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Stripe.Android.Model.PaymentMethod.Type));
				} finally {
				}
			}
			
			/// <summary>
			/// Shared lookup table for the Java enum class; every static and instance member above
			/// resolves its field or method through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/PaymentMethod$Type", typeof (Type));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
		}
	}
}
