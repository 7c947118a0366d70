/*
 * Wraps an existing Java class that implements IChallengeStatusReceiver and receives the outcome
 * of a transaction challenge through five notifications: cancelled, completed, protocolError,
 * runtimeError and timedout. Each notification is a virtual C# method that calls the Java method
 * over JNI. A static n_ callback lets Java calls reach an override in a managed subclass. The
 * static _members table caches the Java class and method IDs for all instances, and every call
 * needs the handle set by a constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Transaction {

	/// <summary>
	/// DoNotGenerateAcw=true binds to the existing Java receiver class, so the build adds no Java
	/// wrapper type for this class.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/velritec/transaction/StripeChallengeStatusReceiver", DoNotGenerateAcw=true)]
	public class StripeChallengeStatusReceiver : global::Java.Lang.Object, global::Com.Stripe.Android.Velritec.Transaction.IChallengeStatusReceiver {

		/// <summary>
		/// Shared by all receivers; the "name.signature" constants below are the keys it uses to
		/// cache each Java method ID after its first lookup.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/stripe/android/velritec/transaction/StripeChallengeStatusReceiver", typeof (StripeChallengeStatusReceiver));

		internal static global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java receiver that already exists, for example one passed in from Java; transfer
		/// decides who owns javaReference.
		/// </summary>
		protected StripeChallengeStatusReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StripeChallengeStatusReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the Java side has already bound one to this
			// wrapper during activation.
			if (Handle != IntPtr.Zero)
				return;

			// New object, adopted local reference, then the ()V constructor; SetHandle must come
			// between the other two calls so FinishCreateInstance runs against this instance's
			// handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Each cb_ field caches its delegate from the first handler request, so the delegate
		/// registered with JNI stays rooted for as long as Java may call it.
		/// </summary>
		static Delegate cb_cancelled_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The name of this method is listed in the Register attribute of Cancelled, which is how
		/// the runtime finds it.
		/// </summary>
		static Delegate GetCancelled_Ljava_lang_String_Handler ()
		{
			if (cb_cancelled_Ljava_lang_String_ == null)
				cb_cancelled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Cancelled_Ljava_lang_String_);
			return cb_cancelled_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls to cancelled land here. The receiver and the string are resolved without
		/// taking ownership of either JNI reference, and the call goes to the virtual Cancelled so
		/// a subclass override handles it.
		/// </summary>
		static void n_Cancelled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Cancelled (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the cancellation to the Java receiver; the temporary jstring is deleted in finally
		/// even if the Java method throws.
		/// </summary>
		[Register ("cancelled", "(Ljava/lang/String;)V", "GetCancelled_Ljava_lang_String_Handler")]
		public virtual unsafe void Cancelled (string p0)
		{
			const string __id = "cancelled.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCompleted_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_Handler ()
		{
			if (cb_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_ == null)
				cb_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_);
			return cb_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_;
		}

		/// <summary>
		/// Both arguments are borrowed with DoNotTransfer. The event is wrapped as ICompletionEvent
		/// by GetObject, a null handle gives a null p0, and the second argument becomes a managed
		/// string before the virtual Completed runs.
		/// </summary>
		static void n_Completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Completed (p0, p1);
		}
#pragma warning restore 0169

		[Register ("completed", "(Lcom/stripe/android/velritec/transaction/CompletionEvent;Ljava/lang/String;)V", "GetCompleted_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_Handler")]
		public virtual unsafe void Completed (global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent p0, string p1)
		{
			// Only the string argument needs a new local reference; the event is passed by the
			// handle it already owns, so finally frees native_p1 alone.
			const string __id = "completed.(Lcom/stripe/android/velritec/transaction/CompletionEvent;Ljava/lang/String;)V";
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null event is sent as a Java null. Any other p0 must be a Java.Lang.Object,
				// otherwise this cast throws InvalidCastException before the Java call.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_;
#pragma warning disable 0169
		static Delegate GetProtocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_Handler ()
		{
			if (cb_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_ == null)
				cb_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProtocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_);
			return cb_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_;
		}

		/// <summary>
		/// The protocol-error event arrives as a borrowed reference and is wrapped as
		/// IProtocolErrorEvent before it is dispatched to the virtual ProtocolError.
		/// </summary>
		static void n_ProtocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ProtocolError (p0);
		}
#pragma warning restore 0169

		[Register ("protocolError", "(Lcom/stripe/android/velritec/transaction/ProtocolErrorEvent;)V", "GetProtocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_Handler")]
		public virtual unsafe void ProtocolError (global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent p0)
		{
			const string __id = "protocolError.(Lcom/stripe/android/velritec/transaction/ProtocolErrorEvent;)V";
			// No local reference is created here, so unlike the string methods this needs no
			// try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_;
#pragma warning disable 0169
		static Delegate GetRuntimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_Handler ()
		{
			if (cb_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_ == null)
				cb_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RuntimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_);
			return cb_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_;
		}

		/// <summary>
		/// Same path as protocolError, with the event typed as IRuntimeErrorEvent.
		/// </summary>
		static void n_RuntimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.IRuntimeErrorEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IRuntimeErrorEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RuntimeError (p0);
		}
#pragma warning restore 0169

		[Register ("runtimeError", "(Lcom/stripe/android/velritec/transaction/RuntimeErrorEvent;)V", "GetRuntimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_Handler")]
		public virtual unsafe void RuntimeError (global::Com.Stripe.Android.Velritec.Transaction.IRuntimeErrorEvent p0)
		{
			const string __id = "runtimeError.(Lcom/stripe/android/velritec/transaction/RuntimeErrorEvent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As with ProtocolError, the event's own handle is passed or IntPtr.Zero for null, and
			// nothing needs to be freed after the call.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_timedout_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTimedout_Ljava_lang_String_Handler ()
		{
			if (cb_timedout_Ljava_lang_String_ == null)
				cb_timedout_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Timedout_Ljava_lang_String_);
			return cb_timedout_Ljava_lang_String_;
		}

		static void n_Timedout_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The timeout notification carries one string, copied to managed code (null stays
			// null) before the virtual Timedout runs.
			global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.StripeChallengeStatusReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Timedout (p0);
		}
#pragma warning restore 0169

		[Register ("timedout", "(Ljava/lang/String;)V", "GetTimedout_Ljava_lang_String_Handler")]
		public virtual unsafe void Timedout (string p0)
		{
			const string __id = "timedout.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// JniPeerMembers makes this call non-virtual when this is a managed subclass, so
				// an override that calls base.Timedout reaches the Java method instead of
				// re-entering n_Timedout_Ljava_lang_String_.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
