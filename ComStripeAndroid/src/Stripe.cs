/*
 * Exposes a Java Stripe object to .NET through JNI. The public constructor builds the Java
 * instance from a context and a publishable key. The two synchronous methods pass a parameter
 * object's handle to the matching Java method and wrap the Java object that comes back as a
 * SetupIntent or Token. Every call goes through the shared static peer-member table.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Stripe.Android.Model;

namespace Com.Stripe.Android {

	[global::Android.Runtime.Register ("com/stripe/android/Stripe", DoNotGenerateAcw=true)]
	public class Stripe : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/Stripe", typeof (Stripe));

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
		/// Wraps a Java object that already exists; subclasses use it when a Java instance is
		/// handed to .NET.
		/// </summary>
		protected Stripe (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe Stripe (global::Android.Content.Context context, string publishableKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Ljava/lang/String;)V";

			// A non-zero handle means a Java instance is already bound to this object, so no
			// second Java instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The key becomes a JNI local string reference, and the finally block always deletes
			// it, even if instance creation throws.
			IntPtr native_publishableKey = JNIEnv.NewString (publishableKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_publishableKey);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// SetHandle binds the new Java instance to this object and takes over its local
				// reference before FinishCreateInstance completes construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_publishableKey);
			}
		}

		/// <summary>
		/// Makes a network call: not on the main thread.
		/// </summary>
		[Register ("confirmSetupIntentSynchronous", "(Lcom/stripe/android/model/ConfirmSetupIntentParams;)Lcom/stripe/android/model/SetupIntent;", "")]
		public virtual unsafe SetupIntent ConfirmSetupIntentSynchronous (ConfirmSetupIntentParams confirmSetupIntentParams)
		{
			const string __id = "confirmSetupIntentSynchronous.(Lcom/stripe/android/model/ConfirmSetupIntentParams;)Lcom/stripe/android/model/SetupIntent;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((confirmSetupIntentParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) confirmSetupIntentParams).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetObject wraps the returned reference and takes ownership of the local reference; a
			// null Java result gives null.
			return global::Java.Lang.Object.GetObject<SetupIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Makes a network call: not on the main thread.
		/// </summary>
		[Register ("createTokenSynchronous", "(Lcom/stripe/android/model/Card;)Lcom/stripe/android/model/Token;", "")]
		public virtual unsafe Token CreateTokenSynchronous (Card card)
		{
			const string __id = "createTokenSynchronous.(Lcom/stripe/android/model/Card;)Lcom/stripe/android/model/Token;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((card == null) ? IntPtr.Zero : ((global::Java.Lang.Object) card).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<Token> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
