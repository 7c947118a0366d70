/*
 * Managed peer for the Java enum Warning$Severity. It exposes no constants or methods, only peer
 * plumbing: a static member table keyed by the JNI class name and an internal handle constructor,
 * so instances arise only from the runtime wrapping Java values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Init {

	[global::Android.Runtime.Register ("com/stripe/android/velritec/init/Warning$Severity", DoNotGenerateAcw=true)]
	public sealed class WarningSeverity : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/init/Warning$Severity", typeof (WarningSeverity));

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

		internal WarningSeverity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
