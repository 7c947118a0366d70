/*
 * Exposes a Java service that reads and changes the PIN of an issued card to C# over JNI. The
 * outer class forwards Create, RetrievePin, UpdatePin and OnKeyError to its Java object, and the
 * nested CardPinActionError reads its constants from Java static fields. RetrievePin and UpdatePin
 * return nothing; their outcome reaches the listener passed in. Each listener interface has two
 * partners: an invoker, which wraps a Java object implementing the interface so managed code can
 * call it, and an implementor, a Java-visible object whose callbacks raise C# EventHandler
 * delegates with matching EventArgs. Each type keeps a static JniPeerMembers that resolves its
 * Java class by name, and each Java string built for a call is deleted as a local reference after
 * the call.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android {
	/// <summary>
	/// <para>Used to retrieve and/or update the pin for an issued card.  </para>
	/// </summary>
	/// <java-name>
	/// com/stripe/android/IssuingCardPinService
	/// </java-name>
	[global::Android.Runtime.Register ("com/stripe/android/IssuingCardPinService", DoNotGenerateAcw=true)]
	public class IssuingCardPinService : global::Java.Lang.Object {
		/// <summary>
		/// <para>These are errors that can occur related to manipulating the Issuing card pin  </para>
		/// </summary>
		/// <java-name>
		/// com/stripe/android/IssuingCardPinService$CardPinActionError
		/// </java-name>
		[global::Android.Runtime.Register ("com/stripe/android/IssuingCardPinService$CardPinActionError", DoNotGenerateAcw=true)]
		public sealed class CardPinActionError : global::Java.Lang.Enum {

			/// <summary>
			/// <para>There was a problem getting an ephemeral key  </para>
			/// </summary>
			/// <java-name>
			/// EPHEMERAL_KEY_ERROR
			/// </java-name>
			[Register ("EPHEMERAL_KEY_ERROR")]
			public static global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError EphemeralKeyError {
				// Each read goes to Java. The id is the static field's Java name joined to its JNI
				// type descriptor, so a rename on either side fails only at run time, when the
				// lookup is made.
				get {
					const string __id = "EPHEMERAL_KEY_ERROR.Lcom/stripe/android/IssuingCardPinService$CardPinActionError;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// TransferLocalRef hands the local reference from the field read to the
					// returned wrapper, which then owns its release. No managed copy of the
					// constant is cached by this getter.
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>The one time code has already been redeemed  </para>
			/// </summary>
			/// <java-name>
			/// ONE_TIME_CODE_ALREADY_REDEEMED
			/// </java-name>
			[Register ("ONE_TIME_CODE_ALREADY_REDEEMED")]
			public static global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError OneTimeCodeAlreadyRedeemed {
				// Same lookup as EphemeralKeyError. Only the Java field name in the id differs.
				get {
					const string __id = "ONE_TIME_CODE_ALREADY_REDEEMED.Lcom/stripe/android/IssuingCardPinService$CardPinActionError;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>The submitted one time code has already expired.  </para>
			/// </summary>
			/// <java-name>
			/// ONE_TIME_CODE_EXPIRED
			/// </java-name>
			[Register ("ONE_TIME_CODE_EXPIRED")]
			public static global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError OneTimeCodeExpired {
				// Same lookup as the other constants. The id must name the Java constant
				// ONE_TIME_CODE_EXPIRED exactly, not the C# property name.
				get {
					const string __id = "ONE_TIME_CODE_EXPIRED.Lcom/stripe/android/IssuingCardPinService$CardPinActionError;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>The user must submit the same one time code that they were issued.  </para>
			/// </summary>
			/// <java-name>
			/// ONE_TIME_CODE_INCORRECT
			/// </java-name>
			[Register ("ONE_TIME_CODE_INCORRECT")]
			public static global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError OneTimeCodeIncorrect {
				// Reads the Java constant ONE_TIME_CODE_INCORRECT the same way, with the wrapper
				// taking over the local reference.
				get {
					const string __id = "ONE_TIME_CODE_INCORRECT.Lcom/stripe/android/IssuingCardPinService$CardPinActionError;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Too many attempts were made to redeem the one time code.  </para>
			/// </summary>
			/// <java-name>
			/// ONE_TIME_CODE_TOO_MANY_ATTEMPTS
			/// </java-name>
			[Register ("ONE_TIME_CODE_TOO_MANY_ATTEMPTS")]
			public static global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError OneTimeCodeTooManyAttempts {
				// Reads ONE_TIME_CODE_TOO_MANY_ATTEMPTS the same way.
				get {
					const string __id = "ONE_TIME_CODE_TOO_MANY_ATTEMPTS.Lcom/stripe/android/IssuingCardPinService$CardPinActionError;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Any other error that might occur  </para>
			/// </summary>
			/// <java-name>
			/// UNKNOWN_ERROR
			/// </java-name>
			[Register ("UNKNOWN_ERROR")]
			public static global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError UnknownError {
				// Reads UNKNOWN_ERROR the same way. The listener OnError methods below receive one
				// of these values as their first argument.
				get {
					const string __id = "UNKNOWN_ERROR.Lcom/stripe/android/IssuingCardPinService$CardPinActionError;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Raw handle of the Java enum class, as resolved by _members from the JNI class name
			/// given at the end of this type.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the runtime base class this type's member cache, so field and method ids such
			/// as those above resolve against the Java enum class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The Java class and managed type returned by these two properties tell the runtime
			/// base class which class this wrapper binds.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference. transfer says whether the wrapper takes ownership
			/// of the handle or only borrows it.
			/// </summary>
			internal CardPinActionError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='IssuingCardPinService.CardPinActionError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			/// <java-name>
			/// valueOf
			/// </java-name>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/stripe/android/IssuingCardPinService$CardPinActionError;", "")]
			public static unsafe global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError ValueOf (string name)
			{
				// Converts the managed name to a Java string. The local reference is deleted in
				// the finally block even if valueOf throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// Room for the single argument of valueOf.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// Calls Java's static valueOf. Java enums match the exact constant name, so
					// "UNKNOWN_ERROR" finds UnknownError, but "UnknownError" makes Java throw
					// IllegalArgumentException.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/stripe/android/IssuingCardPinService$CardPinActionError;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='IssuingCardPinService.CardPinActionError']/method[@name='values' and count(parameter)=0]"
			/// <java-name>
			/// values
			/// </java-name>
			[Register ("values", "()[Lcom/stripe/android/IssuingCardPinService$CardPinActionError;", "")]
			public static unsafe global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError[] Values ()
			{
				// Calls Java's values() and converts the returned Java array into a managed array
				// of wrappers, one per constant, in Java declaration order. The local array
				// reference is handed over by TransferLocalRef.
				return (global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/stripe/android/IssuingCardPinService$CardPinActionError;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError));
			}

			/// <summary>
			/// Member cache for the Java enum class. Every static field and method id used above is
			/// resolved through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/IssuingCardPinService$CardPinActionError", typeof (CardPinActionError));
		}

		/// <summary>
		/// <para>Listener to be notified about the result of getting the issuing card pin  </para>
		/// </summary>
		/// <java-name>
		/// com/stripe/android/IssuingCardPinService$IssuingCardPinRetrievalListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/stripe/android/IssuingCardPinService$IssuingCardPinRetrievalListener", "", "Com.Stripe.Android.IssuingCardPinService/IIssuingCardPinRetrievalListenerInvoker")]
		public interface IIssuingCardPinRetrievalListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='IssuingCardPinService.IssuingCardPinRetrievalListener']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='com.stripe.android.IssuingCardPinService.CardPinActionError'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
			[global::Android.Runtime.Register ("onError", "(Lcom/stripe/android/IssuingCardPinService$CardPinActionError;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOnError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Stripe.Android.IssuingCardPinService/IIssuingCardPinRetrievalListenerInvoker, StripeAndroid")]
			void OnError (global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError p0, string p1, global::Java.Lang.Throwable p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='IssuingCardPinService.IssuingCardPinRetrievalListener']/method[@name='onIssuingCardPinRetrieved' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("onIssuingCardPinRetrieved", "(Ljava/lang/String;)V", "GetOnIssuingCardPinRetrieved_Ljava_lang_String_Handler:Com.Stripe.Android.IssuingCardPinService/IIssuingCardPinRetrievalListenerInvoker, StripeAndroid")]
			void OnIssuingCardPinRetrieved (string p0);

		}

		/// <summary>
		/// Wraps a Java object implementing the retrieval listener so managed code can call its two
		/// methods. The interface's Register attribute names this type so the runtime can find it.
		/// </summary>
		[global::Android.Runtime.Register ("com/stripe/android/IssuingCardPinService$IssuingCardPinRetrievalListener", DoNotGenerateAcw=true)]
		internal class IIssuingCardPinRetrievalListenerInvoker : global::Java.Lang.Object, IIssuingCardPinRetrievalListener {
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, which can differ
			/// from the interface in java_class_ref. It is set in the constructor and released in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The listener interface's class. Validate uses it to check a handle before wrapping.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the enum, this reports the per-instance concrete class rather than the
			/// interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed view of a Java listener handle. transfer decides whether the
			/// returned wrapper owns the reference.
			/// </summary>
			public static IIssuingCardPinRetrievalListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinRetrievalListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle whose object does not implement
			/// the interface fails with InvalidCastException before the wrapper is built. The
			/// message gives the object's actual Java class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.IssuingCardPinService.IssuingCardPinRetrievalListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference at most once. Zeroing it makes a second Dispose
			/// skip the delete, and the base class then releases the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class of the wrapped object is fetched as a local reference and promoted to a
			/// global one, so it stays valid after this JNI frame for later GetMethodID calls. The
			/// local reference is then dropped.
			/// </summary>
			public IIssuingCardPinRetrievalListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			/// <summary>
			/// Marshalling delegate for onError, created on first request and reused after.
			/// </summary>
			static Delegate cb_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_;
			/// <summary>
			/// The interface's Register attribute names this method, so the runtime calls it to
			/// bind Java's onError to a managed implementation. The delegate is built once and the
			/// same instance is returned on later calls.
			/// </summary>
			static Delegate GetOnError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ == null)
					cb_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_);
				return cb_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// Entry point when Java calls onError on a managed listener. Every reference belongs
			/// to the Java caller's frame, so all are wrapped with DoNotTransfer before the managed
			/// OnError runs.
			/// </summary>
			static void n_OnError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinRetrievalListener __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinRetrievalListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0, p1, p2);
			}

			/// <summary>
			/// Per-instance cache of the Java method id. It stays zero until the first OnError
			/// call.
			/// </summary>
			IntPtr id_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_;
			public unsafe void OnError (global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError p0, string p1, global::Java.Lang.Throwable p2)
			{
				// The method id is looked up on the concrete class by name and JNI signature. The
				// signature must match the Java declaration exactly or the lookup fails.
				if (id_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/stripe/android/IssuingCardPinService$CardPinActionError;Ljava/lang/String;Ljava/lang/Throwable;)V");
				// Only the string needs converting. The enum and Throwable wrappers already hold
				// Java handles.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// Calls the Java onError on the wrapped object with the three arguments in
				// declaration order.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_, __args);
				// Deletes the Java string created for this call once Java has returned.
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Marshalling delegate for onIssuingCardPinRetrieved, created on first request and
			/// reused after.
			/// </summary>
			static Delegate cb_onIssuingCardPinRetrieved_Ljava_lang_String_;
			/// <summary>
			/// Named by the interface's Register attribute, so the runtime asks it for the callback
			/// delegate. The delegate is built once and reused.
			/// </summary>
			static Delegate GetOnIssuingCardPinRetrieved_Ljava_lang_String_Handler ()
			{
				if (cb_onIssuingCardPinRetrieved_Ljava_lang_String_ == null)
					cb_onIssuingCardPinRetrieved_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnIssuingCardPinRetrieved_Ljava_lang_String_);
				return cb_onIssuingCardPinRetrieved_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point when Java calls onIssuingCardPinRetrieved on a managed listener. The
			/// string is copied into managed memory without taking ownership of the Java reference.
			/// </summary>
			static void n_OnIssuingCardPinRetrieved_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinRetrievalListener __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinRetrievalListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnIssuingCardPinRetrieved (p0);
			}

			/// <summary>
			/// Per-instance cache of the method id. It stays zero until first use.
			/// </summary>
			IntPtr id_onIssuingCardPinRetrieved_Ljava_lang_String_;
			public unsafe void OnIssuingCardPinRetrieved (string p0)
			{
				// Looked up once per wrapper on the concrete class with the one-string signature.
				if (id_onIssuingCardPinRetrieved_Ljava_lang_String_ == IntPtr.Zero)
					id_onIssuingCardPinRetrieved_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onIssuingCardPinRetrieved", "(Ljava/lang/String;)V");
				// Converts the string for Java, passes it as the only argument, and deletes the
				// local reference after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onIssuingCardPinRetrieved_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Member cache for the retrieval listener interface, used by java_class_ref and
			/// ThresholdType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/IssuingCardPinService$IssuingCardPinRetrievalListener", typeof (IIssuingCardPinRetrievalListenerInvoker));
		}

		/// <summary>
		/// Carries the three onError arguments of a retrieval to a C# handler unchanged: the error
		/// constant, the string and the Java Throwable.
		/// </summary>
		public class IssuingCardPinRetrievalErrorEventArgs : EventArgs {

			/// <summary>
			/// Stores the values as given. The class has no setters, so each instance keeps what it
			/// was built with.
			/// </summary>
			public IssuingCardPinRetrievalErrorEventArgs (IssuingCardPinService.CardPinActionError p0, string p1, Java.Lang.Throwable p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			IssuingCardPinService.CardPinActionError p0;
			public   IssuingCardPinService.CardPinActionError P0 {get { return p0;} }
			string p1;
			public   string P1 {get { return p1;} }
			Java.Lang.Throwable p2;
			public   Java.Lang.Throwable P2 {get { return p2;} }
		}

		/// <summary>
		/// Carries the single string from onIssuingCardPinRetrieved to a C# handler.
		/// </summary>
		public class IssuingCardPinRetrievedEventArgs : EventArgs {

			public IssuingCardPinRetrievedEventArgs (string p0)
			{
				this.p0 = p0;
			}

			string p0;
			public   string P0 {get { return p0;} }
		}

		/// <summary>
		/// Java-visible listener whose callbacks raise the two handler fields. Its Java class name
		/// carries the mono/ prefix given in the Register attribute.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/stripe/android/IssuingCardPinService_IssuingCardPinRetrievalListenerImplementor")]
		internal sealed class IIssuingCardPinRetrievalListenerImplementor : global::Java.Lang.Object, IIssuingCardPinRetrievalListener {
			/// <summary>
			/// Passed as the sender argument to every handler. The creator of the implementor
			/// chooses it.
			/// </summary>
			object sender;

			/// <summary>
			/// Plain public delegate fields rather than events. While a field is null, the matching
			/// callback does nothing.
			/// </summary>
			public EventHandler<IssuingCardPinRetrievalErrorEventArgs> OnErrorHandler;
			public EventHandler<IssuingCardPinRetrievedEventArgs> OnIssuingCardPinRetrievedHandler;

			/// <summary>
			/// StartCreateInstance allocates the Java instance and hands its local reference to the
			/// base constructor. FinishCreateInstance then runs the no-argument Java constructor
			/// once the managed wrapper holds the handle.
			/// </summary>
			public IIssuingCardPinRetrievalListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/stripe/android/IssuingCardPinService_IssuingCardPinRetrievalListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// Stored after the Java side is built. A callback arriving during construction
				// would see a null sender.
				this.sender = sender;
			}

			/// <summary>
			/// Called from Java when retrieval fails. It raises OnErrorHandler with the three
			/// values wrapped in IssuingCardPinRetrievalErrorEventArgs.
			/// </summary>
			public void OnError (Com.Stripe.Android.IssuingCardPinService.CardPinActionError p0, string p1, Java.Lang.Throwable p2)
			{
				// The handler is copied into a local first, so a handler cleared between the check
				// and the call cannot cause a NullReferenceException.
				var __h = OnErrorHandler;
				if (__h != null)
					__h (this.sender, new IssuingCardPinService.IssuingCardPinRetrievalErrorEventArgs (p0, p1, p2));
			}

			/// <summary>
			/// Called from Java with the retrieved string. It raises
			/// OnIssuingCardPinRetrievedHandler through the same local-copy check.
			/// </summary>
			public void OnIssuingCardPinRetrieved (string p0)
			{
				var __h = OnIssuingCardPinRetrievedHandler;
				if (__h != null)
					__h (this.sender, new IssuingCardPinService.IssuingCardPinRetrievedEventArgs (p0));
			}

			/// <summary>
			/// True only when neither handler is set. With only OnErrorHandler assigned, for
			/// example, it returns false.
			/// </summary>
			internal static bool __IsEmpty (IIssuingCardPinRetrievalListenerImplementor value)
			{
				return value.OnErrorHandler == null && value.OnIssuingCardPinRetrievedHandler == null;
			}
		}

		/// <summary>
		/// <para>Listener to be notified about the result of updating the issuing card pin  </para>
		/// </summary>
		/// <java-name>
		/// com/stripe/android/IssuingCardPinService$IssuingCardPinUpdateListener
		/// </java-name>
		[global::Android.Runtime.Register ("com/stripe/android/IssuingCardPinService$IssuingCardPinUpdateListener", "", "Com.Stripe.Android.IssuingCardPinService/IIssuingCardPinUpdateListenerInvoker")]
		public interface IIssuingCardPinUpdateListener : IJavaObject {
			/// <summary>
			/// <para>Called when an error occurs while updating an issuing card pin  </para>
			/// </summary>
			/// <java-name>
			/// onError
			/// </java-name>
			[global::Android.Runtime.Register ("onError", "(Lcom/stripe/android/IssuingCardPinService$CardPinActionError;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetOnError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Stripe.Android.IssuingCardPinService/IIssuingCardPinUpdateListenerInvoker, StripeAndroid")]
			void OnError (global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError p0, string p1, global::Java.Lang.Throwable p2);

			/// <summary>
			/// <para>Called when an issuing card pin has been successfully updated  </para>
			/// </summary>
			/// <java-name>
			/// onIssuingCardPinUpdated
			/// </java-name>
			[global::Android.Runtime.Register ("onIssuingCardPinUpdated", "()V", "GetOnIssuingCardPinUpdatedHandler:Com.Stripe.Android.IssuingCardPinService/IIssuingCardPinUpdateListenerInvoker, StripeAndroid")]
			void OnIssuingCardPinUpdated ();

		}

		/// <summary>
		/// Wraps a Java object implementing the update listener so managed code can call it. It
		/// mirrors the retrieval invoker but its success callback takes no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("com/stripe/android/IssuingCardPinService$IssuingCardPinUpdateListener", DoNotGenerateAcw=true)]
		internal class IIssuingCardPinUpdateListenerInvoker : global::Java.Lang.Object, IIssuingCardPinUpdateListener {
			/// <summary>
			/// Global reference to the wrapped object's concrete class. It is created in the
			/// constructor and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				// The update listener interface's class, which Validate checks handles against.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Reports the per-instance concrete class rather than the interface.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Managed view of a Java update listener handle. Ownership follows transfer.
			/// </summary>
			public static IIssuingCardPinUpdateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinUpdateListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects a handle whose object does not implement the update listener, before the
			/// base constructor wraps it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.stripe.android.IssuingCardPinService.IssuingCardPinUpdateListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference once and zeroes it, so repeated Dispose calls are
			/// harmless before the base releases the object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference, used for the method id lookups
			/// below, and drops the local one.
			/// </summary>
			public IIssuingCardPinUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
			/// <summary>
			/// This delegate cache is separate from the retrieval invoker's cache of the same name,
			/// because each nested class has its own static fields.
			/// </summary>
			static Delegate cb_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_;
			/// <summary>
			/// Named by the update interface's Register attribute. It builds the onError delegate
			/// once and returns it on every later request.
			/// </summary>
			static Delegate GetOnError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ == null)
					cb_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_);
				return cb_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// Entry point when Java calls onError on a managed update listener. The arguments are
			/// borrowed with DoNotTransfer before the managed OnError runs.
			/// </summary>
			static void n_OnError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinUpdateListener __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError p0 = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError> (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Throwable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0, p1, p2);
			}

			/// <summary>
			/// Per-instance method id cache, zero until the first OnError call.
			/// </summary>
			IntPtr id_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_;
			public unsafe void OnError (global::Com.Stripe.Android.IssuingCardPinService.CardPinActionError p0, string p1, global::Java.Lang.Throwable p2)
			{
				// Looked up on the concrete class with the same three-argument signature as the
				// retrieval listener's onError.
				if (id_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/stripe/android/IssuingCardPinService$CardPinActionError;Ljava/lang/String;Ljava/lang/Throwable;)V");
				// Converts the string, calls Java with all three arguments, then deletes the
				// string's local reference.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_stripe_android_IssuingCardPinService_CardPinActionError_Ljava_lang_String_Ljava_lang_Throwable_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Delegate for the argument-less success callback, created once.
			/// </summary>
			static Delegate cb_onIssuingCardPinUpdated;
			/// <summary>
			/// Named by the interface's Register attribute for onIssuingCardPinUpdated. The
			/// delegate is built on first request.
			/// </summary>
			static Delegate GetOnIssuingCardPinUpdatedHandler ()
			{
				if (cb_onIssuingCardPinUpdated == null)
					cb_onIssuingCardPinUpdated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnIssuingCardPinUpdated);
				return cb_onIssuingCardPinUpdated;
			}

			/// <summary>
			/// Entry point when Java reports a successful update to a managed listener. Only the
			/// receiver needs wrapping, since the Java method has no parameters.
			/// </summary>
			static void n_OnIssuingCardPinUpdated (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinUpdateListener __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnIssuingCardPinUpdated ();
			}

			/// <summary>
			/// Per-instance method id, zero until first use.
			/// </summary>
			IntPtr id_onIssuingCardPinUpdated;
			public unsafe void OnIssuingCardPinUpdated ()
			{
				// The signature "()V" means no arguments and no result, so no argument array or
				// string cleanup is needed.
				if (id_onIssuingCardPinUpdated == IntPtr.Zero)
					id_onIssuingCardPinUpdated = JNIEnv.GetMethodID (class_ref, "onIssuingCardPinUpdated", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onIssuingCardPinUpdated);
			}

			/// <summary>
			/// Member cache for the update listener interface.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/IssuingCardPinService$IssuingCardPinUpdateListener", typeof (IIssuingCardPinUpdateListenerInvoker));
		}

		/// <summary>
		/// Carries the three onError arguments of a PIN update to a C# handler. It has the same
		/// shape as IssuingCardPinRetrievalErrorEventArgs but is a distinct type.
		/// </summary>
		public class ErrorEventArgs : EventArgs {

			public ErrorEventArgs (IssuingCardPinService.CardPinActionError p0, string p1, Java.Lang.Throwable p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			IssuingCardPinService.CardPinActionError p0;
			public   IssuingCardPinService.CardPinActionError P0 {get { return p0;} }
			string p1;
			public   string P1 {get { return p1;} }
			Java.Lang.Throwable p2;
			public   Java.Lang.Throwable P2 {get { return p2;} }
		}

		/// <summary>
		/// Java-visible update listener that raises OnErrorHandler or
		/// OnIssuingCardPinUpdatedHandler on the matching callback.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/stripe/android/IssuingCardPinService_IssuingCardPinUpdateListenerImplementor")]
		internal sealed class IIssuingCardPinUpdateListenerImplementor : global::Java.Lang.Object, IIssuingCardPinUpdateListener {
			/// <summary>
			/// Sender passed to both handlers, fixed at construction.
			/// </summary>
			object sender;

			public EventHandler<ErrorEventArgs> OnErrorHandler;
			/// <summary>
			/// A plain EventHandler, since the Java success callback carries no data.
			/// </summary>
			public EventHandler OnIssuingCardPinUpdatedHandler;

			/// <summary>
			/// Allocates the Java object, then runs its no-argument constructor once the managed
			/// wrapper holds the handle, as the retrieval implementor does.
			/// </summary>
			public IIssuingCardPinUpdateListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/stripe/android/IssuingCardPinService_IssuingCardPinUpdateListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnError (Com.Stripe.Android.IssuingCardPinService.CardPinActionError p0, string p1, Java.Lang.Throwable p2)
			{
				// Copies the handler before testing it, so clearing it concurrently cannot cause a
				// NullReferenceException. The three values are wrapped in ErrorEventArgs.
				var __h = OnErrorHandler;
				if (__h != null)
					__h (this.sender, new IssuingCardPinService.ErrorEventArgs (p0, p1, p2));
			}

			public void OnIssuingCardPinUpdated ()
			{
				// Raises the success handler with a fresh, empty EventArgs, because Java supplied
				// nothing to pass on.
				var __h = OnIssuingCardPinUpdatedHandler;
				if (__h != null)
					__h (this.sender, new EventArgs ());
			}

			/// <summary>
			/// True only when both handler fields are null.
			/// </summary>
			internal static bool __IsEmpty (IIssuingCardPinUpdateListenerImplementor value)
			{
				return value.OnErrorHandler == null && value.OnIssuingCardPinUpdatedHandler == null;
			}
		}

		/// <summary>
		/// Member cache for the Java service class. Create, OnKeyError, RetrievePin and UpdatePin
		/// all resolve their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/IssuingCardPinService", typeof (IssuingCardPinService));

		/// <summary>
		/// Raw handle of the Java service class, as resolved by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class and managed type the runtime base class associates with this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it only wraps an existing Java reference, so new
		/// services come from Create.
		/// </summary>
		protected IssuingCardPinService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// create
		/// </java-name>
		[Register ("create", "(Landroid/content/Context;Lcom/stripe/android/EphemeralKeyProvider;)Lcom/stripe/android/IssuingCardPinService;", "")]
		public static unsafe global::Com.Stripe.Android.IssuingCardPinService Create (global::Android.Content.Context context, IEphemeralKeyProvider keyProvider)
		{
			// Two slots, for the context and the key provider.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null context is passed to Java as a null reference. No check is made here.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The provider is cast to Java.Lang.Object to reach its handle. An
			// IEphemeralKeyProvider implementation that is not a Java.Lang.Object therefore throws
			// InvalidCastException, while null becomes a Java null.
			__args [1] = new JniArgumentValue ((keyProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyProvider).Handle);
			// Calls the Java static create method with the signature spelled out, and wraps the
			// returned service with ownership of its local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Landroid/content/Context;Lcom/stripe/android/EphemeralKeyProvider;)Lcom/stripe/android/IssuingCardPinService;", __args);
			return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Marshalling delegate for onKeyError. The L, I, L parts of the marshaller name match the
		/// string, int and string parameters.
		/// </summary>
		static Delegate cb_onKeyError_Ljava_lang_String_ILjava_lang_String_;
		/// <summary>
		/// Named by OnKeyError's Register attribute, so the runtime uses it when a managed subclass
		/// overrides OnKeyError. It is built once.
		/// </summary>
		static Delegate GetOnKeyError_Ljava_lang_String_ILjava_lang_String_Handler ()
		{
			if (cb_onKeyError_Ljava_lang_String_ILjava_lang_String_ == null)
				cb_onKeyError_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnKeyError_Ljava_lang_String_ILjava_lang_String_);
			return cb_onKeyError_Ljava_lang_String_ILjava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls onKeyError on a managed subclass. errorCode arrives as a
		/// plain JNI int, and both strings are copied without taking ownership.
		/// </summary>
		static void n_OnKeyError_Ljava_lang_String_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_operationId, int errorCode, IntPtr native_errorMessage)
		{
			global::Com.Stripe.Android.IssuingCardPinService __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string operationId = JNIEnv.GetString (native_operationId, JniHandleOwnership.DoNotTransfer);
			string errorMessage = JNIEnv.GetString (native_errorMessage, JniHandleOwnership.DoNotTransfer);
			__this.OnKeyError (operationId, errorCode, errorMessage);
		}

		/// <java-name>
		/// onKeyError
		/// </java-name>
		[Register ("onKeyError", "(Ljava/lang/String;ILjava/lang/String;)V", "GetOnKeyError_Ljava_lang_String_ILjava_lang_String_Handler")]
		public virtual unsafe void OnKeyError (string operationId, int errorCode, string errorMessage)
		{
			// Both strings are created before the try, so the finally block can delete them
			// whether or not the Java call throws.
			IntPtr native_operationId = JNIEnv.NewString (operationId);
			IntPtr native_errorMessage = JNIEnv.NewString (errorMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_operationId);
				// The int passes straight through as a JNI int argument, with no conversion.
				__args [1] = new JniArgumentValue (errorCode);
				__args [2] = new JniArgumentValue (native_errorMessage);
				// Calls the Java onKeyError on this object's Java peer, resolved by name and
				// signature through _members.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onKeyError.(Ljava/lang/String;ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_operationId);
				JNIEnv.DeleteLocalRef (native_errorMessage);
			}
		}

		/// <summary>
		/// Marshalling delegate for retrievePin, covering its three strings and the listener.
		/// </summary>
		static Delegate cb_retrievePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinRetrievalListener_;
		/// <summary>
		/// Named by RetrievePin's Register attribute, so the runtime uses it when a managed
		/// subclass overrides RetrievePin. The delegate is created once.
		/// </summary>
		static Delegate GetRetrievePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinRetrievalListener_Handler ()
		{
			if (cb_retrievePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinRetrievalListener_ == null)
				cb_retrievePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinRetrievalListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_RetrievePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinRetrievalListener_);
			return cb_retrievePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinRetrievalListener_;
		}

		/// <summary>
		/// Entry point when Java calls retrievePin on a managed subclass. The three strings are
		/// copied and the listener is wrapped, all borrowed, before the managed override runs.
		/// </summary>
		static void n_RetrievePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinRetrievalListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardId, IntPtr native_verificationId, IntPtr native_userOneTimeCode, IntPtr native_listener)
		{
			global::Com.Stripe.Android.IssuingCardPinService __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cardId = JNIEnv.GetString (native_cardId, JniHandleOwnership.DoNotTransfer);
			string verificationId = JNIEnv.GetString (native_verificationId, JniHandleOwnership.DoNotTransfer);
			string userOneTimeCode = JNIEnv.GetString (native_userOneTimeCode, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinRetrievalListener listener = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinRetrievalListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RetrievePin (cardId, verificationId, userOneTimeCode, listener);
		}

		/// <java-name>
		/// retrievePin
		/// </java-name>
		[Register ("retrievePin", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/stripe/android/IssuingCardPinService$IssuingCardPinRetrievalListener;)V", "GetRetrievePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinRetrievalListener_Handler")]
		public virtual unsafe void RetrievePin (string cardId, string verificationId, string userOneTimeCode, global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinRetrievalListener listener)
		{
			// One Java string per text argument. All three are deleted in the finally block.
			IntPtr native_cardId = JNIEnv.NewString (cardId);
			IntPtr native_verificationId = JNIEnv.NewString (verificationId);
			IntPtr native_userOneTimeCode = JNIEnv.NewString (userOneTimeCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_cardId);
				__args [1] = new JniArgumentValue (native_verificationId);
				__args [2] = new JniArgumentValue (native_userOneTimeCode);
				// A null listener becomes a Java null. Otherwise it must be a Java.Lang.Object,
				// such as IIssuingCardPinRetrievalListenerImplementor, or the cast throws.
				__args [3] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Nothing is returned here. The retrieved string or the error comes back through
				// the listener's callbacks.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("retrievePin.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/stripe/android/IssuingCardPinService$IssuingCardPinRetrievalListener;)V", this, __args);
			} finally {
				// Frees the three strings after the Java call returns or throws.
				JNIEnv.DeleteLocalRef (native_cardId);
				JNIEnv.DeleteLocalRef (native_verificationId);
				JNIEnv.DeleteLocalRef (native_userOneTimeCode);
			}
		}

		/// <summary>
		/// Marshalling delegate for updatePin, covering its four strings and the listener.
		/// </summary>
		static Delegate cb_updatePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinUpdateListener_;
		/// <summary>
		/// Named by UpdatePin's Register attribute, for a managed subclass that overrides
		/// UpdatePin. It is built on first request.
		/// </summary>
		static Delegate GetUpdatePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinUpdateListener_Handler ()
		{
			if (cb_updatePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinUpdateListener_ == null)
				cb_updatePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinUpdateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_UpdatePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinUpdateListener_);
			return cb_updatePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinUpdateListener_;
		}

		/// <summary>
		/// Entry point when Java calls updatePin on a managed subclass. The four strings are copied
		/// and the listener is wrapped without taking ownership.
		/// </summary>
		static void n_UpdatePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardId, IntPtr native_newPin, IntPtr native_verificationId, IntPtr native_userOneTimeCode, IntPtr native_listener)
		{
			global::Com.Stripe.Android.IssuingCardPinService __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cardId = JNIEnv.GetString (native_cardId, JniHandleOwnership.DoNotTransfer);
			string newPin = JNIEnv.GetString (native_newPin, JniHandleOwnership.DoNotTransfer);
			string verificationId = JNIEnv.GetString (native_verificationId, JniHandleOwnership.DoNotTransfer);
			string userOneTimeCode = JNIEnv.GetString (native_userOneTimeCode, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinUpdateListener listener = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinUpdateListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.UpdatePin (cardId, newPin, verificationId, userOneTimeCode, listener);
		}

		/// <java-name>
		/// updatePin
		/// </java-name>
		[Register ("updatePin", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/stripe/android/IssuingCardPinService$IssuingCardPinUpdateListener;)V", "GetUpdatePin_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Lcom_stripe_android_IssuingCardPinService_IssuingCardPinUpdateListener_Handler")]
		public virtual unsafe void UpdatePin (string cardId, string newPin, string verificationId, string userOneTimeCode, global::Com.Stripe.Android.IssuingCardPinService.IIssuingCardPinUpdateListener listener)
		{
			// Argument order matters: cardId, newPin, verificationId, userOneTimeCode. This
			// matches the Java signature, in which the new PIN comes second.
			IntPtr native_cardId = JNIEnv.NewString (cardId);
			IntPtr native_newPin = JNIEnv.NewString (newPin);
			IntPtr native_verificationId = JNIEnv.NewString (verificationId);
			IntPtr native_userOneTimeCode = JNIEnv.NewString (userOneTimeCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_cardId);
				__args [1] = new JniArgumentValue (native_newPin);
				__args [2] = new JniArgumentValue (native_verificationId);
				__args [3] = new JniArgumentValue (native_userOneTimeCode);
				// A null listener is passed as Java null. A non-null one must be a
				// Java.Lang.Object, for example IIssuingCardPinUpdateListenerImplementor.
				__args [4] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Success is reported later through onIssuingCardPinUpdated, and failure through
				// onError with a CardPinActionError.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updatePin.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/stripe/android/IssuingCardPinService$IssuingCardPinUpdateListener;)V", this, __args);
			} finally {
				// Deletes all four Java strings, including the new PIN, once the call finishes or
				// throws.
				JNIEnv.DeleteLocalRef (native_cardId);
				JNIEnv.DeleteLocalRef (native_newPin);
				JNIEnv.DeleteLocalRef (native_verificationId);
				JNIEnv.DeleteLocalRef (native_userOneTimeCode);
			}
		}
	}
}
