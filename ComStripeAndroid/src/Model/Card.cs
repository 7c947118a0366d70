/*
 * Managed peer for the Java class com.stripe.android.model.Card, with read-only access to Brand,
 * ExpMonth, ExpYear and Last4. Every getter looks up its Java method in the shared _members table
 * by a "name.signature" key and invokes it virtually on this object's handle. It then converts the
 * returned local reference into a managed value, releasing that reference as it does so. Only an
 * internal handle constructor exists, so instances come from the runtime wrapping Java objects
 * rather than from managed construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Model {

	[global::Android.Runtime.Register ("com/stripe/android/model/Card", DoNotGenerateAcw=true)]
	public sealed class Card : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/Card", typeof (Card));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both point at this class's own JNI type and managed
		/// type, and because the class is sealed no subclass can give them other values.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Card (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Brand {
			[global::Android.Runtime.Register ("getBrand", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBrand.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString take ownership of the returned local reference
				// and delete it after reading the text, so no local reference is left behind per
				// call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public global::Java.Lang.Integer ExpMonth {
			[global::Android.Runtime.Register ("getExpMonth", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getExpMonth.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Returned as the boxed Java.Lang.Integer wrapper rather than an int, so callers
				// read the number through that object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public global::Java.Lang.Integer ExpYear {
			[global::Android.Runtime.Register ("getExpYear", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getExpYear.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public string Last4 {
			[global::Android.Runtime.Register ("getLast4", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLast4.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Nested peer for Card$Builder, with only the plumbing and an internal constructor; no
		/// builder methods are exposed here.
		/// </summary>
		[global::Android.Runtime.Register ("com/stripe/android/model/Card$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/model/Card$Builder", typeof (Builder));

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

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
