/*
 * Gives C# access to seven string constants that Register attributes pair with Java field names,
 * and wraps the Java class com/stripe/android/view/PaymentFlowExtras so managed code can create or
 * hold instances of it. The constants carry their values directly. Construction and the peer-type
 * properties all go through the static _members binding.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.View
{
	[Register ("com/stripe/android/view/PaymentFlowExtras", DoNotGenerateAcw = true)]
	public class PaymentFlowExtras : Java.Lang.Object
	{
		/// <summary>
		/// Because these are const, each string is compiled into the calling code rather than read
		/// from Java at run time.
		/// </summary>
		[Register ("EVENT_SHIPPING_INFO_PROCESSED")]
		public const string EventShippingInfoProcessed = "shipping_info_processed";

		[Register ("EVENT_SHIPPING_INFO_SUBMITTED")]
		public const string EventShippingInfoSubmitted = "shipping_info_submitted";

		[Register ("EXTRA_DEFAULT_SHIPPING_METHOD")]
		public const string ExtraDefaultShippingMethod = "default_shipping_method";

		[Register ("EXTRA_IS_SHIPPING_INFO_VALID")]
		public const string ExtraIsShippingInfoValid = "shipping_is_shipping_info_valid";

		[Register ("EXTRA_SHIPPING_INFO_DATA")]
		public const string ExtraShippingInfoData = "shipping_info_data";

		[Register ("EXTRA_SHIPPING_INFO_ERROR")]
		public const string ExtraShippingInfoError = "shipping_info_error";

		[Register ("EXTRA_VALID_SHIPPING_METHODS")]
		public const string ExtraValidShippingMethods = "valid_shipping_methods";

		/// <summary>
		/// Resolves the Java class by its JNI name; class_ref, ThresholdClass, ThresholdType and
		/// the constructor all read from this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/view/PaymentFlowExtras", typeof (PaymentFlowExtras));

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected PaymentFlowExtras (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public PaymentFlowExtras () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so creating another here
			// would make a second Java object for the same managed instance.
			if (Handle != IntPtr.Zero)
				return;

			// Creation runs in a fixed order: start the ()V constructor for the runtime type, take
			// ownership of the returned local reference, then finish against this instance.
			var instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
