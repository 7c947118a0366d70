/*
 * Exposes the Java payment-method model to C#. Properties read and write the Java object's fields
 * (created, customerId, id, liveMode, metadata) directly by name and JNI type, while IsValid and
 * the instance methods call the Java methods of the same names. FromJson and FromString create
 * instances through static Java factories. Returned references are wrapped as managed peers, and
 * local references made for string or map values are deleted in finally blocks once each call
 * returns. All access goes through the single static _members table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']"
	[global::Android.Runtime.Register ("com/stripe/android/model/PaymentMethod", DoNotGenerateAcw=true)]
	public sealed partial class PaymentMethod : global::Com.Stripe.Android.Model.StripeModel, global::Android.OS.IParcelable {
		
		// This type isn't guaranteed to have a valid/unique JNI class ref.  It may, for example, alias its Java base type.
		internal PaymentMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				// Static CREATOR read, used when a PaymentMethod is rebuilt from a Parcel; the
				// field's local reference is handed over to the wrapper.
				return GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/field[@name='created']"
		[Register ("created")]
		public Java.Lang.Long Created {
			get {
				// created is a boxed java.lang.Long, so an unset field reads back as null rather
				// than zero.
				return GetObject<Java.Lang.Long> (_members.InstanceFields.GetObjectValue ("created.Ljava/lang/Long;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a local reference to the Long's Java object for SetValue;
				// it is freed in finally because the field holds its own reference.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("created.Ljava/lang/Long;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/field[@name='customerId']"
		[Register ("customerId")]
		public string CustomerId {
			get {
				// The string is converted to a .NET string on every read, and nothing is cached on
				// the managed side.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("customerId.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Writes go to the Java field directly rather than through a Java method, and the
				// temporary Java string is deleted afterwards.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("customerId.Ljava/lang/String;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/field[@name='id']"
		[Register ("id")]
		public string Id {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("id.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("id.Ljava/lang/String;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/field[@name='liveMode']"
		[Register ("liveMode")]
		public bool LiveMode {
			get {
				// A primitive boolean field is read and written by value, so unlike the object
				// fields no local reference has to be created or freed.
				return _members.InstanceFields.GetBooleanValue ("liveMode.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("liveMode.Z", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/field[@name='metadata']"
		[Register ("metadata")]
		public System.Collections.IDictionary Metadata {
			get {
				// The map field is exposed as a non-generic IDictionary, so callers get untyped
				// keys and values.
				return JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("metadata.Ljava/util/Map;", this).Handle, transfer: JniHandleOwnership.TransferLocalRef);
			}
			set {
				// JavaDictionary.ToLocalJniHandle produces a java.util.Map local reference from
				// the managed dictionary; it is deleted once SetValue has stored the map in the
				// field.
				IntPtr local_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("metadata.Ljava/util/Map;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/method[@name='isValid' and count(parameter)=0]"
		public bool IsValid {
			[Register ("isValid", "()Z", "")]
			get {
				// The result is computed by the Java isValid method at each read, and nothing is
				// cached here.
				const string __id = "isValid.()Z";
				try {
					return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public int DescribeContents ()
		{
			const string __id = "describeContents.()I";

			try {
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public override unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";

			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null argument, so equality with null is decided by the Java
				// equals rather than by a managed check.
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/stripe/android/model/PaymentMethod;", "")]
		public static unsafe global::Com.Stripe.Android.Model.PaymentMethod FromJson (global::Org.Json.JSONObject paymentMethod)
		{
			const string __id = "fromJson.(Lorg/json/JSONObject;)Lcom/stripe/android/model/PaymentMethod;";

			try {
				var __args = stackalloc JniArgumentValue [1];
				// FromJson hands the JSONObject's handle to the static Java factory. A null
				// argument is sent as a Java null, and a Java null result comes back as null.
				__args [0] = new JniArgumentValue ((paymentMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paymentMethod).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromString", "(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod;", "")]
		public static unsafe global::Com.Stripe.Android.Model.PaymentMethod FromString (string jsonString)
		{
			const string __id = "fromString.(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod;";

			// FromString first turns the JSON text into a Java string; the finally frees that
			// local reference after the factory returns or throws.
			IntPtr jsonString_ref = JNIEnv.NewString (jsonString);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jsonString_ref);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (jsonString_ref);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/method[@name='hashCode' and count(parameter)=0]"
		[Register ("hashCode", "()I", "")]
		public override int GetHashCode ()
		{
			const string __id = "hashCode.()I";

			try {
				// Hash codes come from the Java hashCode so that they agree with the Java-based
				// Equals above.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/method[@name='toMap' and count(parameter)=0]"
		[Register ("toMap", "()Ljava/util/Map;", "")]
		public override global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ToMap ()
		{
			const string __id = "toMap.()Ljava/util/Map;";

			try {
				// The local java.util.Map reference returned by toMap is adopted by JavaDictionary
				// and exposed as a string-keyed dictionary of Java objects.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";

			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				// The flags cross as a plain int to match the Java int parameter.
				__args [1] = new JniArgumentValue ((int) flags);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}
		
		/// <summary>
		/// Static table for the PaymentMethod Java class, shared by all instances; it resolves
		/// every field and method id string used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/PaymentMethod", typeof (PaymentMethod));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType give the base wrapper the Java class and the
			// managed type for this binding, both drawn from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
