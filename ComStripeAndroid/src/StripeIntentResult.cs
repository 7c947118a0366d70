/*
 * Abstract wrapper for the Java StripeIntentResult class; it carries only the peer-member table
 * that ties it to that class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android {

	[global::Android.Runtime.Register ("com/stripe/android/StripeIntentResult", DoNotGenerateAcw=true)]
	public abstract class StripeIntentResult : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/StripeIntentResult", typeof (StripeIntentResult));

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
		/// Protected, so only subclasses can wrap an existing Java reference; no constructor here
		/// creates a new Java instance.
		/// </summary>
		protected StripeIntentResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
