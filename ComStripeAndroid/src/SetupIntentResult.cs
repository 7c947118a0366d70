/*
 * Lets .NET code use the Java class com/stripe/android/SetupIntentResult, a subclass of
 * StripeIntentResult. Its only constructor wraps an existing Java reference, so managed instances
 * come from Java objects.
 */
using System;
using Android.Runtime;
using Com.Stripe.Android.Model;

namespace Com.Stripe.Android {
	[global::Android.Runtime.Register ("com/stripe/android/SetupIntentResult", DoNotGenerateAcw=true)]
	public class SetupIntentResult : global::Com.Stripe.Android.StripeIntentResult {
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/SetupIntentResult", typeof (SetupIntentResult));

		/// <summary>
		/// The new keyword hides the base class_ref, so ThresholdClass here names this subclass's
		/// Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SetupIntentResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
