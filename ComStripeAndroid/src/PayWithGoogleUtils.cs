/*
 * Lets .NET code use the Java class com/stripe/android/PayWithGoogleUtils through JNI, both by
 * creating instances and by calling its static price-formatting method. Each Java call is found by
 * name plus JNI signature in the shared static member table and run on the Java side.
 */
using System;
using Android.App;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using Com.Stripe.Android.Model;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Stripe.Android {
	[global::Android.Runtime.Register ("com/stripe/android/PayWithGoogleUtils", DoNotGenerateAcw=true)]
	public class PayWithGoogleUtils : global::Java.Lang.Object {
		/// <summary>
		/// One lookup table for this Java class, shared by every instance and by the static call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/PayWithGoogleUtils", typeof (PayWithGoogleUtils));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PayWithGoogleUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe PayWithGoogleUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this peer, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				// Start creates the Java object, SetHandle takes its local reference, and
				// FinishCreateInstance must then run with the same "()V" signature.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Register ("getPriceString", "(JLjava/util/Currency;)Ljava/lang/String;", "")]
		public unsafe static string GetPriceString (long price, global::Java.Util.Currency currency)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (price);
			// A null currency is passed to Java as a null reference (IntPtr.Zero).
			__args [1] = new JniArgumentValue (currency == null ? IntPtr.Zero : ((global::Java.Lang.Object) currency).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getPriceString.(JLjava/util/Currency;)Ljava/lang/String;", __args);
			// TransferLocalRef lets the conversion release the returned local reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
