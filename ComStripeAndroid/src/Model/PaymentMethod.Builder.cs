/*
 * Wraps the Java builder for the payment-method model so C# code can assemble one through chained
 * calls. Each Set method converts its argument to a JNI value, calls the Java setter of the same
 * name on the builder object and wraps the builder that the Java method returns. Strings and the
 * metadata map become local JNI references that are freed in a finally block after each call,
 * while object arguments pass their existing handles, with null sent as a Java null. Build asks
 * the Java builder for the finished PaymentMethod, and an explicit IObjectBuilder.Build returns
 * that result as a plain Java.Lang.Object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model
{
	public partial class PaymentMethod
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']"
		[global::Android.Runtime.Register ("com/stripe/android/model/PaymentMethod$Builder", DoNotGenerateAcw=true)]
		public sealed partial class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {
			// This type isn't guaranteed to have a valid/unique JNI class ref.  It may, for example, alias its Java base type.
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/constructor[@name='PaymentMethod.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already present after the base constructor, the Java peer exists
				// and creation is skipped, so the Java object is never made twice.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Creation happens in three steps: obtain the Java object, bind this wrapper
					// to it with SetHandle (taking ownership of the local reference), then let
					// FinishCreateInstance complete construction against the now-bound wrapper.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/stripe/android/model/PaymentMethod;", "")]
			public global::Com.Stripe.Android.Model.PaymentMethod Build ()
			{
				const string __id = "build.()Lcom/stripe/android/model/PaymentMethod;";

				try {
					// build takes no arguments. The builder's state is held entirely by the Java
					// object, so the PaymentMethod returned reflects whatever the earlier Set
					// calls recorded there.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/method[@name='setBillingDetails' and count(parameter)=1 and parameter[1][@type='com.stripe.android.model.PaymentMethod.BillingDetails']]"
			[Register ("setBillingDetails", "(Lcom/stripe/android/model/PaymentMethod$BillingDetails;)Lcom/stripe/android/model/PaymentMethod$Builder;", "")]
			public unsafe global::Com.Stripe.Android.Model.PaymentMethod.Builder SetBillingDetails (global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails billingDetails)
			{
				const string __id = "setBillingDetails.(Lcom/stripe/android/model/PaymentMethod$BillingDetails;)Lcom/stripe/android/model/PaymentMethod$Builder;";

				try {
					var __args = stackalloc JniArgumentValue [1];
					// A null BillingDetails is forwarded as a Java null instead of raising an
					// error here.
					__args [0] = new JniArgumentValue ((billingDetails == null) ? IntPtr.Zero : ((global::Java.Lang.Object) billingDetails).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Wrapping the returned builder lets calls chain, for example
					// SetId(id).SetLiveMode(false).Build().
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/method[@name='setCreated' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[Register ("setCreated", "(Ljava/lang/Long;)Lcom/stripe/android/model/PaymentMethod$Builder;", "")]
			public unsafe global::Com.Stripe.Android.Model.PaymentMethod.Builder SetCreated (global::Java.Lang.Long created)
			{
				const string __id = "setCreated.(Ljava/lang/Long;)Lcom/stripe/android/model/PaymentMethod$Builder;";

				try {
					var __args = stackalloc JniArgumentValue [1];
					// created is a boxed java.lang.Long, so a missing value can be sent as a Java
					// null, which a plain long could not express.
					__args [0] = new JniArgumentValue ((created == null) ? IntPtr.Zero : ((global::Java.Lang.Object) created).Handle);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/method[@name='setCustomerId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCustomerId", "(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$Builder;", "")]
			public unsafe global::Com.Stripe.Android.Model.PaymentMethod.Builder SetCustomerId (string customerId)
			{
				const string __id = "setCustomerId.(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$Builder;";

				// The Java string is created before the try, so the finally deletes exactly this
				// reference once the call returns or throws.
				IntPtr customerId_ref = JNIEnv.NewString (customerId);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (customerId_ref);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (customerId_ref);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/method[@name='setId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setId", "(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$Builder;", "")]
			public unsafe global::Com.Stripe.Android.Model.PaymentMethod.Builder SetId (string id)
			{
				const string __id = "setId.(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$Builder;";

				// Same string pattern as SetCustomerId; the id is passed as given with no
				// managed-side checks.
				IntPtr id_ref = JNIEnv.NewString (id);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (id_ref);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (id_ref);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/method[@name='setLiveMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setLiveMode", "(Z)Lcom/stripe/android/model/PaymentMethod$Builder;", "")]
			public unsafe global::Com.Stripe.Android.Model.PaymentMethod.Builder SetLiveMode (bool liveMode)
			{
				const string __id = "setLiveMode.(Z)Lcom/stripe/android/model/PaymentMethod$Builder;";

				try {
					var __args = stackalloc JniArgumentValue [1];
					// A bool goes straight into the argument slot as a JNI boolean. No reference
					// is created, so there is nothing to free afterwards.
					__args [0] = new JniArgumentValue (liveMode);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/method[@name='setMetadata' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
			[Register ("setMetadata", "(Ljava/util/Map;)Lcom/stripe/android/model/PaymentMethod$Builder;", "")]
			public unsafe global::Com.Stripe.Android.Model.PaymentMethod.Builder SetMetadata (global::System.Collections.Generic.IDictionary<string, string> metadata)
			{
				const string __id = "setMetadata.(Ljava/util/Map;)Lcom/stripe/android/model/PaymentMethod$Builder;";

				// JavaDictionary builds a java.util.Map handle from the managed dictionary as a
				// local reference. The finally frees it after setMetadata returns, because any map
				// the Java side keeps is held by its own reference.
				IntPtr metadata_ref = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (metadata);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (metadata_ref);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (metadata_ref);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='PaymentMethod.Builder']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setType", "(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$Builder;", "")]
			public unsafe global::Com.Stripe.Android.Model.PaymentMethod.Builder SetType (string type)
			{
				const string __id = "setType.(Ljava/lang/String;)Lcom/stripe/android/model/PaymentMethod$Builder;";

				// The type string is passed unchecked, and the Java builder alone decides what
				// values it accepts.
				IntPtr type_ref = JNIEnv.NewString (type);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (type_ref);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (type_ref);
				}
			}
			
			/// <summary>
			/// Static table for the Java builder class; it resolves the member id strings above and
			/// backs class_ref and the threshold properties below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/PaymentMethod$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the Java class and the managed type from
			/// _members, so the base wrapper knows which class this binding covers.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
			{
				// Satisfies IObjectBuilder by running the typed Build and casting its
				// PaymentMethod to Java.Lang.Object; callers through the interface see the same
				// object, only less specifically typed.
				return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
			}
		}
	}
}
