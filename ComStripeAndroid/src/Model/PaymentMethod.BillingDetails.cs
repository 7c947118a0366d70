/*
 * Exposes a Java billing-details object (address, email, name, phone) and its Java builder to C#
 * through JNI. Each property reads or writes a Java field directly by name and JNI type, and each
 * method forwards to the Java method of the same name through the static _members table, wrapping
 * any returned reference in a managed peer. Field values live on the Java side, and no read or
 * write is cached here. The nested Builder collects values through chained Set calls on a Java
 * builder object and ends with Build, which returns a BillingDetails wrapper. An explicit
 * IObjectBuilder.Build hands the same result back as a plain Java.Lang.Object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model
{
	public partial class PaymentMethod
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']"
		[global::Android.Runtime.Register ("com/stripe/android/model/PaymentMethod$BillingDetails", DoNotGenerateAcw=true)]
		public sealed partial class BillingDetails : global::Com.Stripe.Android.Model.StripeModel, global::Android.OS.IParcelable {
			
			// This type isn't guaranteed to have a valid/unique JNI class ref.  It may, for example, alias its Java base type.
			internal BillingDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/field[@name='CREATOR']"
			[Register ("CREATOR")]
			public static global::Android.OS.IParcelableCreator Creator {
				get {
					// Reads the static CREATOR field, the object Android uses to rebuild a
					// BillingDetails from a Parcel; TransferLocalRef gives the wrapper ownership
					// of the local reference returned by the field read, so that reference is
					// released once it is wrapped.
					return GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/field[@name='address']"
			[Register ("address")]
			public global::Com.Stripe.Android.Model.Address Address {
				get {
					// Each read crosses JNI and fetches the field's current Java value, so a
					// change made on the Java side shows up at once; a Java null comes back as
					// null.
					return GetObject<global::Com.Stripe.Android.Model.Address> (_members.InstanceFields.GetObjectValue ("address.Lcom/stripe/android/model/Address;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The managed Address becomes a fresh local JNI reference to its Java object.
					// The finally block deletes that reference even if the write throws, because
					// the Java field keeps its own reference and unreleased local references pile
					// up until the native frame returns.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("address.Lcom/stripe/android/model/Address;", this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/field[@name='email']"
			[Register ("email")]
			public string Email {
				get {
					// JNIEnv.GetString converts the java.lang.String held in the field to a .NET
					// string and, under TransferLocalRef, frees the local reference it was given.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("email.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// NewString makes a new Java string from the .NET value as a local reference.
					// SetValue stores it in the field directly rather than through a Java method,
					// and the finally block then frees the local reference.
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("email.Ljava/lang/String;", this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/field[@name='name']"
			[Register ("name")]
			public string Name {
				get {
					// Same read pattern as Email: the field is converted to a .NET string on every
					// access.
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("name.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("name.Ljava/lang/String;", this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/field[@name='phone']"
			[Register ("phone")]
			public string Phone {
				get {
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("phone.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// As with Email and Name, the local string reference only has to live until
					// SetValue returns, so it is deleted in finally.
					IntPtr local_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue ("phone.Ljava/lang/String;", this, new JniObjectReference (local_value));
					} finally {
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/method[@name='describeContents' and count(parameter)=0]"
			[Register ("describeContents", "()I", "")]
			public int DescribeContents ()
			{
				// The member id is the Java method name joined to its JNI signature, here no
				// arguments and an int result; _members looks the method up by this string.
				const string __id = "describeContents.()I";

				try {
					// InvokeAbstractInt32Method calls the method through ordinary virtual dispatch
					// on the Java object and returns the int unchanged.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("equals", "(Ljava/lang/Object;)Z", "")]
			public override unsafe bool Equals (global::Java.Lang.Object obj)
			{
				const string __id = "equals.(Ljava/lang/Object;)Z";

				try {
					// The single argument lives in stack memory only for the duration of the call,
					// which is why the method is unsafe; no heap allocation is made per call.
					var __args = stackalloc JniArgumentValue [1];
					// A null argument is sent as a Java null rather than causing a managed
					// exception here, so the Java equals decides the outcome.
					__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
					// Equality is decided entirely by the Java equals, so two distinct wrappers
					// compare equal whenever their Java objects do; GetHashCode forwards to the
					// Java hashCode to keep the two in step.
					return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/stripe/android/model/PaymentMethod$BillingDetails;", "")]
			public static unsafe global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails FromJson (global::Org.Json.JSONObject billingDetails)
			{
				const string __id = "fromJson.(Lorg/json/JSONObject;)Lcom/stripe/android/model/PaymentMethod$BillingDetails;";

				try {
					var __args = stackalloc JniArgumentValue [1];
					// FromJson is static and needs no instance. It passes the JSONObject's handle,
					// or a Java null for a null argument, to the Java factory and wraps whatever
					// BillingDetails comes back; a Java null result yields null.
					__args [0] = new JniArgumentValue ((billingDetails == null) ? IntPtr.Zero : ((global::Java.Lang.Object) billingDetails).Handle);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/method[@name='hashCode' and count(parameter)=0]"
			[Register ("hashCode", "()I", "")]
			public override int GetHashCode ()
			{
				const string __id = "hashCode.()I";

				try {
					// Forwarding to the Java hashCode keeps managed dictionaries and sets
					// consistent with the Java-side equality used by Equals above.
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/method[@name='toMap' and count(parameter)=0]"
			[Register ("toMap", "()Ljava/util/Map;", "")]
			public override global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ToMap ()
			{
				const string __id = "toMap.()Ljava/util/Map;";

				try {
					// toMap returns a java.util.Map as a local reference, which JavaDictionary
					// adopts under TransferLocalRef and exposes as a string-keyed dictionary of
					// Java objects.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
			{
				const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";

				try {
					// Two stack slots are used: the destination Parcel handle (Java null if dest
					// is null) and the flags.
					var __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
					// The flags enum is cast to int because the Java signature takes an int; its
					// numeric value passes through unchanged.
					__args [1] = new JniArgumentValue ((int) flags);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
			
			/// <summary>
			/// One JniPeerMembers table per class, shared by all instances, resolves the Java class
			/// and the field and method ids named by the strings above; every member declared
			/// directly in BillingDetails goes through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/PaymentMethod$BillingDetails", typeof (BillingDetails));

			internal static IntPtr class_ref {
				// Raw JNI handle of the Java class object, for code in this assembly that needs
				// the class reference itself.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the base wrapper which Java class and which
			/// managed type this binding stands for, both taken from _members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			[global::Android.Runtime.Register ("com/stripe/android/model/PaymentMethod$BillingDetails$Builder", DoNotGenerateAcw=true)]
			public sealed partial class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {
				// This type isn't guaranteed to have a valid/unique JNI class ref.  It may, for example, alias its Java base type.
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails.Builder']/constructor[@name='PaymentMethod.BillingDetails.Builder' and count(parameter)=0]"
				[Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The base constructor is called with no handle. If a handle is already set by
					// this point, the Java object already exists and must not be created a second
					// time.
					if (Handle != IntPtr.Zero)
						return;

					try {
						// StartCreateInstance obtains the Java object for the no-argument
						// constructor. SetHandle then binds this wrapper to it and takes over the
						// local reference, and only after that does FinishCreateInstance complete
						// construction, which is why the handle has to be set first.
						var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
						SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails.Builder']/method[@name='build' and count(parameter)=0]"
				[Register ("build", "()Lcom/stripe/android/model/PaymentMethod$BillingDetails;", "")]
				public global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails Build ()
				{
					const string __id = "build.()Lcom/stripe/android/model/PaymentMethod$BillingDetails;";

					try {
						// The Java build result comes back as a local reference and is wrapped as
						// BillingDetails; a Java null result gives null.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails.Builder']/method[@name='setAddress' and count(parameter)=1 and parameter[1][@type='com.stripe.android.model.Address']]"
				[Register ("setAddress", "(Lcom/stripe/android/model/Address;)Lcom/stripe/android/model/PaymentMethod$BillingDetails$Builder;", "")]
				public unsafe global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails.Builder SetAddress (global::Com.Stripe.Android.Model.Address address)
				{
					const string __id = "setAddress.(Lcom/stripe/android/model/Address;)Lcom/stripe/android/model/PaymentMethod$BillingDetails$Builder;";

					try {
						var __args = stackalloc JniArgumentValue [1];
						// A null Address is passed as a Java null, leaving it to the Java builder
						// what a missing address means.
						__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// The returned builder is wrapped again so that calls can be chained, for
						// example new Builder().SetAddress(a).SetEmail(e).Build().
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails.Builder']/method[@name='setEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setEmail", "(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$BillingDetails$Builder;", "")]
				public unsafe global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails.Builder SetEmail (string email)
				{
					const string __id = "setEmail.(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$BillingDetails$Builder;";

					// The string reference is created before the try so that the finally can
					// always delete it once the Java setter returns or throws.
					IntPtr email_ref = JNIEnv.NewString (email);
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (email_ref);
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (email_ref);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails.Builder']/method[@name='setName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setName", "(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$BillingDetails$Builder;", "")]
				public unsafe global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails.Builder SetName (string name)
				{
					const string __id = "setName.(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$BillingDetails$Builder;";

					// Same string pattern as SetEmail; the value is passed as given, with no
					// checks on the managed side.
					IntPtr name_ref = JNIEnv.NewString (name);
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (name_ref);
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (name_ref);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.BillingDetails.Builder']/method[@name='setPhone' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setPhone", "(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$BillingDetails$Builder;", "")]
				public unsafe global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails.Builder SetPhone (string phone)
				{
					const string __id = "setPhone.(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$BillingDetails$Builder;";

					// The local phone string is freed in the finally below whatever the Java call
					// does.
					IntPtr phone_ref = JNIEnv.NewString (phone);
					try {
						var __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (phone_ref);
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						JNIEnv.DeleteLocalRef (phone_ref);
					}
				}
			
				/// <summary>
				/// The Builder keeps its own _members table, which hides the outer BillingDetails
				/// table inside this nested class, so its lookups target the Builder's Java class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/PaymentMethod$BillingDetails$Builder", typeof (Builder));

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

				/// <summary>
				/// Explicit IObjectBuilder implementation: it runs the typed Build and JavaCasts
				/// the result to Java.Lang.Object, so callers through the interface get the same
				/// object without the BillingDetails type.
				/// </summary>
				global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
				{
					return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
				}
			}
		}
	}
}
