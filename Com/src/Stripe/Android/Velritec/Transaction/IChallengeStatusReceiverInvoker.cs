/*
 * Lets managed code call a Java object that implements ChallengeStatusReceiver, and lets Java call
 * a managed implementation of the same interface. Outgoing calls (Cancelled, Completed,
 * ProtocolError, RuntimeError, Timedout) look up a JNI method ID on the object's runtime class,
 * pack their arguments into a stack-allocated JValue array and invoke CallVoidMethod on Handle.
 * Incoming calls go the other way: each n_ callback turns raw JNI handles into managed objects and
 * forwards them to the managed IChallengeStatusReceiver. The constructor must run first, because
 * it checks the handle and creates the global class reference that every outgoing lookup uses;
 * Dispose releases that reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Transaction {
	/// <summary>
	/// Binds this class to the Java interface name; DoNotGenerateAcw=true means no Java callable
	/// wrapper is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/velritec/transaction/ChallengeStatusReceiver", DoNotGenerateAcw=true)]
	internal class IChallengeStatusReceiverInvoker : Java.Lang.Object, IChallengeStatusReceiver {

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, owned by this instance.
		/// Every GetMethodID below searches this class. Unlike a local reference, it stays valid
		/// across JNI calls. It is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for handle, typed as the interface, and hides the base
		/// GetObject. transfer says whether the handle's reference is taken over or stays with the
		/// caller.
		/// </summary>
		public static new IChallengeStatusReceiver GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IChallengeStatusReceiver> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument. A handle whose object does not implement the
		/// Java interface is therefore rejected with InvalidCastException, naming the object's
		/// actual Java class, before the base class adopts it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.velritec.transaction.ChallengeStatusReceiver"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference at most once: the field is zeroed after deletion, so a
		/// repeated Dispose skips the delete. Base disposal then handles the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChallengeStatusReceiverInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference. It is promoted to a global one so it can be
			// kept in class_ref, and the local one is then freed so it does not stay in the
			// thread's local reference table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached once for the whole type on first request, so later requests reuse the same
		/// native-callable delegate.
		/// </summary>
		static Delegate cb_cancelled_Ljava_lang_String_;
#pragma warning disable 169
		/// <summary>
		/// Warning 169 (unused private member) is turned off around each handler getter and n_
		/// callback, since neither is called from inside this class.
		/// </summary>
		static Delegate GetCancelled_Ljava_lang_String_Handler ()
		{
			if (cb_cancelled_Ljava_lang_String_ == null)
				cb_cancelled_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Cancelled_Ljava_lang_String_);
			return cb_cancelled_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calling cancelled(String) on a managed receiver. Both handles stay
		/// owned by the Java caller (DoNotTransfer). The string is copied into a managed string
		/// before the managed Cancelled runs.
		/// </summary>
		static void n_Cancelled_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<IChallengeStatusReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Cancelled (p0);
		}
#pragma warning restore 169

		/// <summary>
		/// Per-instance cache of the method ID; zero means it has not been looked up on class_ref
		/// yet.
		/// </summary>
		IntPtr id_cancelled_Ljava_lang_String_;
		/// <summary>
		/// Copies p0 into a new Java string local reference and passes it in the single JValue slot
		/// that the signature (Ljava/lang/String;)V expects. That local reference is deleted after
		/// the call returns.
		/// </summary>
		public unsafe void Cancelled (string p0)
		{
			if (id_cancelled_Ljava_lang_String_ == IntPtr.Zero)
				id_cancelled_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "cancelled", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_cancelled_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_;
#pragma warning disable 169
		static Delegate GetCompleted_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_Handler ()
		{
			if (cb_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_ == null)
				cb_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_);
			return cb_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_;
		}

		/// <summary>
		/// Two arguments arrive here. The event handle is wrapped as an ICompletionEvent peer and
		/// the string is converted; neither takes ownership of the handle.
		/// </summary>
		static void n_Completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<IChallengeStatusReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Completed (p0, p1);
		}
#pragma warning restore 169

		IntPtr id_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_;
		/// <summary>
		/// Only the string argument needs a local reference created here and deleted afterwards.
		/// The event is passed through by its existing handle.
		/// </summary>
		public unsafe void Completed (global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent p0, string p1)
		{
			if (id_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_ == IntPtr.Zero)
				id_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "completed", "(Lcom/stripe/android/velritec/transaction/CompletionEvent;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Slot order must follow the signature: slot 0 holds the CompletionEvent and slot 1
			// the String, so two JValues are allocated.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_completed_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_;
#pragma warning disable 169
		static Delegate GetProtocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_Handler ()
		{
			if (cb_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_ == null)
				cb_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProtocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_);
			return cb_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_;
		}

		/// <summary>
		/// Wraps the incoming ProtocolErrorEvent handle without taking ownership, then forwards it
		/// to the managed receiver.
		/// </summary>
		static void n_ProtocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<IChallengeStatusReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ProtocolError (p0);
		}
#pragma warning restore 169

		IntPtr id_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_;
		/// <summary>
		/// Passes the event's existing handle, so no JNI reference is created and none needs
		/// deleting.
		/// </summary>
		public unsafe void ProtocolError (global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent p0)
		{
			if (id_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_ == IntPtr.Zero)
				id_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_ = JNIEnv.GetMethodID (class_ref, "protocolError", "(Lcom/stripe/android/velritec/transaction/ProtocolErrorEvent;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_protocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_, __args);
		}

		static Delegate cb_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_;
#pragma warning disable 169
		static Delegate GetRuntimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_Handler ()
		{
			if (cb_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_ == null)
				cb_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RuntimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_);
			return cb_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_;
		}

		static void n_RuntimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<IChallengeStatusReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.Velritec.Transaction.IRuntimeErrorEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Transaction.IRuntimeErrorEvent> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.RuntimeError (p0);
		}
#pragma warning restore 169

		IntPtr id_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_;
		/// <summary>
		/// Same shape as ProtocolError, but calls runtimeError with the RuntimeErrorEvent's handle.
		/// </summary>
		public unsafe void RuntimeError (global::Com.Stripe.Android.Velritec.Transaction.IRuntimeErrorEvent p0)
		{
			if (id_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_ == IntPtr.Zero)
				id_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_ = JNIEnv.GetMethodID (class_ref, "runtimeError", "(Lcom/stripe/android/velritec/transaction/RuntimeErrorEvent;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_runtimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_, __args);
		}

		static Delegate cb_timedout_Ljava_lang_String_;
#pragma warning disable 169
		static Delegate GetTimedout_Ljava_lang_String_Handler ()
		{
			if (cb_timedout_Ljava_lang_String_ == null)
				cb_timedout_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Timedout_Ljava_lang_String_);
			return cb_timedout_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors n_Cancelled, forwarding a timedout(String) call from Java to the managed
		/// Timedout.
		/// </summary>
		static void n_Timedout_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IChallengeStatusReceiver __this = global::Java.Lang.Object.GetObject<IChallengeStatusReceiver> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Timedout (p0);
		}
#pragma warning restore 169

		IntPtr id_timedout_Ljava_lang_String_;
		/// <summary>
		/// Mirrors Cancelled: creates the string local reference, calls timedout, then deletes the
		/// reference.
		/// </summary>
		public unsafe void Timedout (string p0)
		{
			if (id_timedout_Ljava_lang_String_ == IntPtr.Zero)
				id_timedout_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "timedout", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_timedout_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Class of the Java interface itself, taken from _members. Validate tests instances
		/// against it, whereas class_ref is the concrete class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the per-instance class reference rather than the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds the JNI name of the Java interface to this invoker type; java_class_ref,
		/// JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/transaction/ChallengeStatusReceiver", typeof (IChallengeStatusReceiverInvoker));
	}

}
