/*
 * Managed peer for PaymentMethodCreateParams with one static factory, Create, which passes a card
 * and billing details to the Java create method and wraps the returned object. The nested Card
 * class is the peer for PaymentMethodCreateParams$Card and has no members beyond peer plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model {

	[global::Android.Runtime.Register ("com/stripe/android/model/PaymentMethodCreateParams", DoNotGenerateAcw=true)]
	public sealed class PaymentMethodCreateParams : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/PaymentMethodCreateParams", typeof (PaymentMethodCreateParams));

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

		internal PaymentMethodCreateParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Inside this class, the parameter type Card resolves to the nested
		/// PaymentMethodCreateParams.Card rather than Com.Stripe.Android.Model.Card, matching the
		/// $Card type in the JNI signature; an instance of the outer model Card is not accepted.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Lcom/stripe/android/model/PaymentMethodCreateParams$Card;Lcom/stripe/android/model/PaymentMethod$BillingDetails;)Lcom/stripe/android/model/PaymentMethodCreateParams;", "")]
		public static unsafe PaymentMethodCreateParams Create (Card card, global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails billingDetails)
		{
			const string __id = "create.(Lcom/stripe/android/model/PaymentMethodCreateParams$Card;Lcom/stripe/android/model/PaymentMethod$BillingDetails;)Lcom/stripe/android/model/PaymentMethodCreateParams;";
			// Two argument slots are placed on the stack in the signature's order. No try/finally
			// is needed because both handles belong to their wrappers and no new local reference
			// is created before the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((card == null) ? IntPtr.Zero : ((global::Java.Lang.Object) card).Handle);
			__args [1] = new JniArgumentValue ((billingDetails == null) ? IntPtr.Zero : ((global::Java.Lang.Object) billingDetails).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject takes over the returned local reference and returns a managed
			// PaymentMethodCreateParams for it.
			return global::Java.Lang.Object.GetObject<PaymentMethodCreateParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("com/stripe/android/model/PaymentMethodCreateParams$Card", DoNotGenerateAcw=true)]
		public sealed class Card : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/PaymentMethodCreateParams$Card", typeof (Card));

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

			internal Card (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
