/*
 * Wraps the Java class com/stripe/android/exception/StripeException as an abstract managed
 * exception, so managed code can create one and read its request id, status code and StripeError.
 * Each getter and ToString forwards to the Java method of the same name through the shared
 * _members table. Each cb_ field, Get...Handler method and n_ method together form the path the
 * other way, letting Java reach the managed member so a managed override is seen from Java. All
 * three constructors follow one pattern: return early if a Java object is already attached, turn
 * the strings into JNI local references, create and bind the Java object, then free those
 * references. StripeExceptionInvoker is the concrete type used to wrap a Java instance of this
 * abstract class.
 */
using System;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android.Exception {
	/// <summary>
	/// A <see cref="StripeException" /> is the Java equivalent exception type for communicating
	/// an invalid state while working with the Stripe API
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/exception/StripeException", DoNotGenerateAcw=true)]
	public abstract class StripeException : global::Java.Lang.Exception {
		/// <summary>
		/// Shared by every instance; it holds the JNI class name and caches the method and
		/// constructor ids that are looked up by keys such as "getRequestId.()Ljava/lang/String;",
		/// which join the Java name and its JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/exception/StripeException", typeof (StripeException));

		/// <summary>
		/// Hides the base exception's class_ref with the handle of this Java class, which
		/// ThresholdClass hands to the runtime.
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

		/// <summary>
		/// Paired with ThresholdClass, this names the managed type bound to the Java class; the
		/// runtime compares it with GetType() to tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (StripeException); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer decides whether this
		/// wrapper takes over, copies or leaves alone the given reference.
		/// </summary>
		protected StripeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built lazily on first request and then reused for the rest of the process.
		/// </summary>
		static Delegate cb_getRequestId;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on RequestId, so the runtime calls it by name when Java
		/// needs the native callback for getRequestId.
		/// </summary>
		static Delegate GetGetRequestIdHandler ()
		{
			if (cb_getRequestId == null)
				cb_getRequestId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestId);
			return cb_getRequestId;
		}

		static IntPtr n_GetRequestId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the caller's reference untouched, because Java still owns
			// native__this.
			global::Com.Stripe.Android.Exception.StripeException __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Exception.StripeException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value comes from the managed property, so a managed override is what Java sees;
			// the string goes back to Java as a new reference.
			return JNIEnv.NewString (__this.RequestId);
		}
#pragma warning restore 0169

		public virtual unsafe string RequestId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/method[@name='getRequestId' and count(parameter)=0]"
			[Register ("getRequestId", "()Ljava/lang/String;", "GetGetRequestIdHandler")]
			get {
				const string __id = "getRequestId.()Ljava/lang/String;";
				// The id string selects the cached method id; null means the Java method takes no
				// arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString free the returned local reference once the text
				// is copied, so repeated reads do not pile up JNI references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Mirrors the Java serialVersionUID field; Register maps it to that Java name.
		/// </summary>
		[global::Android.Runtime.Register ("serialVersionUID")]
		protected const long SerialVersionUID = 1L;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/constructor[@name='StripeException' and count(parameter)=4 and parameter[1][@type='com.stripe.android.StripeError'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Lcom/stripe/android/StripeError;Ljava/lang/String;Ljava/lang/String;I)V", "")]
		public unsafe StripeException (global::Com.Stripe.Android.StripeError stripeError, string message, string requestId, int statusCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle starts at zero after base(IntPtr.Zero, ...); a nonzero value means a Java
			// object is already bound to this peer, and making another would leave one of them
			// unused.
			if (Handle != IntPtr.Zero)
				return;

			// The strings are made before the try so the finally block always has both references
			// to free, even if creating the Java object throws.
			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			try {
				const string __id = "(Lcom/stripe/android/StripeError;Ljava/lang/String;Ljava/lang/String;I)V";
				// The four slots follow the JNI signature in __id; a null stripeError or string is
				// passed to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (stripeError == null ? IntPtr.Zero : ((global::Java.Lang.Object) stripeError).Handle);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (native_requestId);
				__args [3] = new JniArgumentValue (statusCode);
				// GetType() rather than typeof(StripeException) lets a managed subclass get an
				// object of its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is bound before FinishCreateInstance so that, if the Java constructor
				// calls back into an overridden member, the call reaches this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only the temporary string references are freed; the Java object keeps its own
				// references to the strings.
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_requestId);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/constructor[@name='StripeException' and count(parameter)=5 and parameter[1][@type='com.stripe.android.StripeError'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Lcom/stripe/android/StripeError;Ljava/lang/String;Ljava/lang/String;ILjava/lang/Throwable;)V", "")]
		public unsafe StripeException (global::Com.Stripe.Android.StripeError stripeError, string message, string requestId, int statusCode, global::Java.Lang.Throwable e) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same steps as the four-argument constructor, with the cause e passed as a fifth
			// argument; a null e becomes a null Throwable.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			try {
				const string __id = "(Lcom/stripe/android/StripeError;Ljava/lang/String;Ljava/lang/String;ILjava/lang/Throwable;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (stripeError == null ? IntPtr.Zero : ((global::Java.Lang.Object) stripeError).Handle);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (native_requestId);
				__args [3] = new JniArgumentValue (statusCode);
				__args [4] = new JniArgumentValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_requestId);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/constructor[@name='StripeException' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.Throwable']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/Throwable;)V", "")]
		public unsafe StripeException (string message, string requestId, int statusCode, global::Java.Lang.Throwable e) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Takes no StripeError, so the slots shift: message, requestId, statusCode, then the
			// cause e.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = JNIEnv.NewString (message);
			IntPtr native_requestId = JNIEnv.NewString (requestId);
			try {
				const string __id = "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/Throwable;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_message);
				__args [1] = new JniArgumentValue (native_requestId);
				__args [2] = new JniArgumentValue (statusCode);
				__args [3] = new JniArgumentValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
				JNIEnv.DeleteLocalRef (native_requestId);
			}
		}

		/// <summary>
		/// Lazily built callback for getStatusCode, following the same pattern as cb_getRequestId.
		/// </summary>
		static Delegate cb_getStatusCode;
#pragma warning disable 0169
		static Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode == null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStatusCode);
			return cb_getStatusCode;
		}

		static int n_GetStatusCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Exception.StripeException __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Exception.StripeException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int crosses JNI as is, so no reference is created or freed here.
			return __this.StatusCode;
		}
#pragma warning restore 0169

		public virtual unsafe int StatusCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/method[@name='getStatusCode' and count(parameter)=0]"
			[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				const string __id = "getStatusCode.()I";
				// The int comes back directly, unlike the string and object getters, which must
				// release a local reference.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getStripeError;
#pragma warning disable 0169
		static Delegate GetGetStripeErrorHandler ()
		{
			if (cb_getStripeError == null)
				cb_getStripeError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStripeError);
			return cb_getStripeError;
		}

		/// <summary>
		/// Java's route into the managed StripeError property, so a managed override is what Java
		/// sees.
		/// </summary>
		static IntPtr n_GetStripeError (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Exception.StripeException __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Exception.StripeException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the error's Java object.
			return JNIEnv.ToLocalJniHandle (__this.StripeError);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Stripe.Android.StripeError StripeError {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/method[@name='getStripeError' and count(parameter)=0]"
			[Register ("getStripeError", "()Lcom/stripe/android/StripeError;", "GetGetStripeErrorHandler")]
			get {
				const string __id = "getStripeError.()Lcom/stripe/android/StripeError;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and returns the managed
				// wrapper for that Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.StripeError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}

		/// <summary>
		/// Lets Java's toString on this object return the text of the managed ToString.
		/// </summary>
		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.Exception.StripeException __this = global::Java.Lang.Object.GetObject<Com.Stripe.Android.Exception.StripeException> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.exception']/class[@name='StripeException']/method[@name='toString' and count(parameter)=0]"
		[Register ("toString", "()Ljava/lang/String;", "GetToStringHandler")]
		public override unsafe string ToString ()
		{
			const string __id = "toString.()Ljava/lang/String;";
			// Forwards to Java toString, so managed code sees the same text Java would print.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}

	/// <summary>
	/// Registered for the same Java class as StripeException; since that class is abstract, this
	/// concrete type is what the runtime creates when it wraps such a Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/exception/StripeException", DoNotGenerateAcw=true)]
	internal class StripeExceptionInvoker : StripeException {

		public StripeExceptionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate table for this type, so ThresholdType below matches the wrapper's own type
		/// rather than StripeException.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/exception/StripeException", typeof (StripeExceptionInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StripeExceptionInvoker); }
		}

	}

}
