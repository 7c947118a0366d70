/*
 * Wraps the Java class com/stripe/android/view/PaymentUtils and exposes nothing beyond
 * construction and the peer properties, all of which read the static _members binding to the
 * class's JNI name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.View
{
	[Register ("com/stripe/android/view/PaymentUtils", DoNotGenerateAcw = true)]
	public class PaymentUtils : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/view/PaymentUtils", typeof (PaymentUtils));

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected PaymentUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public PaymentUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Starts the ()V Java constructor, takes ownership of the new reference, then
			// completes construction against this instance.
			var instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
