/*
 * Abstract managed peer for the Java StripeModel base class; its protected handle constructor lets
 * only subclasses wrap Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model {

	[global::Android.Runtime.Register ("com/stripe/android/model/StripeModel", DoNotGenerateAcw=true)]
	public abstract class StripeModel : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/StripeModel", typeof (StripeModel));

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

		protected StripeModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Subclasses must supply ToMap, which corresponds to the Java toMap returning
		/// java.util.Map and is presented here as a dictionary from string keys to Java objects.
		/// </summary>
		[Register ("toMap", "()Ljava/util/Map;", "")]
		public abstract global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ToMap ();
	}
}
