/*
 * Managed interfaces for the Java 3DS2 transaction types. Data moves from Java to managed code
 * through read-only string getters on the request-parameter, event and error-message types, while
 * IChallengeParameters also has setters so values can be written back to the Java object.
 * IChallengeStatusReceiver is the callback contract whose five methods Java invokes to report
 * back. An IProtocolErrorEvent leads on to an IErrorMessage through its ErrorMessage property.
 */
using System;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Transaction {

	/// <summary>
	/// Carries no members, so managed code can only hold the reference and pass it to Java methods
	/// that take a Transaction.
	/// </summary>
	[Register ("com/stripe/android/velritec/transaction/Transaction", "", "Com.Stripe.Android.Velritec.Transaction.ITransactionInvoker")]
	public interface ITransaction : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	/// <summary>
	/// All six properties are getters only and annotated as possibly null; with no setters, these
	/// values can only be read from managed code.
	/// </summary>
	[Register ("com/stripe/android/velritec/transaction/AuthenticationRequestParameters", "", "Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParametersInvoker")]
	public interface IAuthenticationRequestParameters : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		string? DeviceData {
			[Register ("getDeviceData", "()Ljava/lang/String;", "GetGetDeviceDataHandler:Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParametersInvoker, Stripe.Android.3ds")]
			get;
		}

		string? MessageVersion {
			[Register ("getMessageVersion", "()Ljava/lang/String;", "GetGetMessageVersionHandler:Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParametersInvoker, Stripe.Android.3ds")]
			get;
		}

		string? SDKAppID {
			[Register ("getSDKAppID", "()Ljava/lang/String;", "GetGetSDKAppIDHandler:Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParametersInvoker, Stripe.Android.3ds")]
			get;
		}

		string? SDKEphemeralPublicKey {
			[Register ("getSDKEphemeralPublicKey", "()Ljava/lang/String;", "GetGetSDKEphemeralPublicKeyHandler:Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParametersInvoker, Stripe.Android.3ds")]
			get;
		}

		string? SDKReferenceNumber {
			[Register ("getSDKReferenceNumber", "()Ljava/lang/String;", "GetGetSDKReferenceNumberHandler:Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParametersInvoker, Stripe.Android.3ds")]
			get;
		}

		string? SDKTransactionID {
			[Register ("getSDKTransactionID", "()Ljava/lang/String;", "GetGetSDKTransactionIDHandler:Com.Stripe.Android.Velritec.Transaction.IAuthenticationRequestParametersInvoker, Stripe.Android.3ds")]
			get;
		}
	}

	/// <summary>
	/// A read-write parameter set: three properties map to Java getter and setter pairs, and the
	/// server transaction ID goes through explicit methods.
	/// </summary>
	[Register ("com/stripe/android/velritec/transaction/ChallengeParameters", "", "Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker")]
	public interface IChallengeParameters : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		string? AcsRefNumber {
			[Register ("getAcsRefNumber", "()Ljava/lang/String;", "GetGetAcsRefNumberHandler:Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setAcsRefNumber", "(Ljava/lang/String;)V", "GetSetAcsRefNumber_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker, Stripe.Android.3ds")]
			set;
		}

		string? AcsSignedContent {
			[Register ("getAcsSignedContent", "()Ljava/lang/String;", "GetGetAcsSignedContentHandler:Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setAcsSignedContent", "(Ljava/lang/String;)V", "GetSetAcsSignedContent_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker, Stripe.Android.3ds")]
			set;
		}

		string? AcsTransactionID {
			[Register ("getAcsTransactionID", "()Ljava/lang/String;", "GetGetAcsTransactionIDHandler:Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setAcsTransactionID", "(Ljava/lang/String;)V", "GetSetAcsTransactionID_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker, Stripe.Android.3ds")]
			set;
		}

		/// <summary>
		/// Exposed as methods rather than a property because the Java name after get/set begins
		/// with a digit, and a C# identifier cannot start with one.
		/// </summary>
		[Register ("get3DSServerTransactionID", "()Ljava/lang/String;", "GetGet3DSServerTransactionIDHandler:Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker, Stripe.Android.3ds")]
		string? Get3DSServerTransactionID ();

		[Register ("set3DSServerTransactionID", "(Ljava/lang/String;)V", "GetSet3DSServerTransactionID_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeParametersInvoker, Stripe.Android.3ds")]
		void Set3DSServerTransactionID (string? p0);
	}

	/// <summary>
	/// Implement this in managed code to receive challenge results; Java calls the method matching
	/// each callback name, reaching it through the connector handler named in that method's
	/// Register attribute.
	/// </summary>
	[Register ("com/stripe/android/velritec/transaction/ChallengeStatusReceiver", "", "Com.Stripe.Android.Velritec.Transaction.IChallengeStatusReceiverInvoker")]
	public interface IChallengeStatusReceiver : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		[Register ("cancelled", "(Ljava/lang/String;)V", "GetCancelled_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeStatusReceiverInvoker, Stripe.Android.3ds")]
		void Cancelled (string p0);

		/// <summary>
		/// Only this callback receives a result event together with a string; cancelled and
		/// timedout pass a single string, and the two error callbacks pass only their event object.
		/// </summary>
		[Register ("completed", "(Lcom/stripe/android/velritec/transaction/CompletionEvent;Ljava/lang/String;)V", "GetCompleted_Lcom_stripe_android_velritec_transaction_CompletionEvent_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeStatusReceiverInvoker, Stripe.Android.3ds")]
		void Completed (global::Com.Stripe.Android.Velritec.Transaction.ICompletionEvent p0, string p1);

		[Register ("protocolError", "(Lcom/stripe/android/velritec/transaction/ProtocolErrorEvent;)V", "GetProtocolError_Lcom_stripe_android_velritec_transaction_ProtocolErrorEvent_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeStatusReceiverInvoker, Stripe.Android.3ds")]
		void ProtocolError (global::Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEvent p0);

		[Register ("runtimeError", "(Lcom/stripe/android/velritec/transaction/RuntimeErrorEvent;)V", "GetRuntimeError_Lcom_stripe_android_velritec_transaction_RuntimeErrorEvent_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeStatusReceiverInvoker, Stripe.Android.3ds")]
		void RuntimeError (global::Com.Stripe.Android.Velritec.Transaction.IRuntimeErrorEvent p0);

		[Register ("timedout", "(Ljava/lang/String;)V", "GetTimedout_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Transaction.IChallengeStatusReceiverInvoker, Stripe.Android.3ds")]
		void Timedout (string p0);
	}

	/// <summary>
	/// Read-only result of a completed challenge. Its SDKTransactionID maps to a Java getter with
	/// the same name as the one on IAuthenticationRequestParameters, but this registration points
	/// at ICompletionEventInvoker instead.
	/// </summary>
	[Register ("com/stripe/android/velritec/transaction/CompletionEvent", "", "Com.Stripe.Android.Velritec.Transaction.ICompletionEventInvoker")]
	public interface ICompletionEvent : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		string SDKTransactionID {
			[Register ("getSDKTransactionID", "()Ljava/lang/String;", "GetGetSDKTransactionIDHandler:Com.Stripe.Android.Velritec.Transaction.ICompletionEventInvoker, Stripe.Android.3ds")]
			get;
		}

		/// <summary>
		/// TransactionStatus comes back as a raw Java String; no mapping to an enum happens here.
		/// </summary>
		string TransactionStatus {
			[Register ("getTransactionStatus", "()Ljava/lang/String;", "GetGetTransactionStatusHandler:Com.Stripe.Android.Velritec.Transaction.ICompletionEventInvoker, Stripe.Android.3ds")]
			get;
		}
	}

	/// <summary>
	/// Both getters are read-only; ErrorMessage yields an IErrorMessage wrapper, through which the
	/// code, description, details and transaction ID are read.
	/// </summary>
	[Register ("com/stripe/android/velritec/transaction/ProtocolErrorEvent", "", "Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEventInvoker")]
	public interface IProtocolErrorEvent : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		global::Com.Stripe.Android.Velritec.Transaction.IErrorMessage ErrorMessage {
			[Register ("getErrorMessage", "()Lcom/stripe/android/velritec/transaction/ErrorMessage;", "GetGetErrorMessageHandler:Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEventInvoker, Stripe.Android.3ds")]
			get;
		}

		string SDKTransactionID {
			[Register ("getSDKTransactionID", "()Ljava/lang/String;", "GetGetSDKTransactionIDHandler:Com.Stripe.Android.Velritec.Transaction.IProtocolErrorEventInvoker, Stripe.Android.3ds")]
			get;
		}
	}

	/// <summary>
	/// Has no members, so a receiver gets this event as an opaque reference with nothing to read
	/// through this interface.
	/// </summary>
	[Register ("com/stripe/android/velritec/transaction/RuntimeErrorEvent", "", "Com.Stripe.Android.Velritec.Transaction.IRuntimeErrorEventInvoker")]
	public interface IRuntimeErrorEvent : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	/// <summary>
	/// Four read-only string getters; unlike the request parameters, they are not annotated as
	/// nullable.
	/// </summary>
	[Register ("com/stripe/android/velritec/transaction/ErrorMessage", "", "Com.Stripe.Android.Velritec.Transaction.IErrorMessageInvoker")]
	public interface IErrorMessage : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		string ErrorCode {
			[Register ("getErrorCode", "()Ljava/lang/String;", "GetGetErrorCodeHandler:Com.Stripe.Android.Velritec.Transaction.IErrorMessageInvoker, Stripe.Android.3ds")]
			get;
		}

		string ErrorDescription {
			[Register ("getErrorDescription", "()Ljava/lang/String;", "GetGetErrorDescriptionHandler:Com.Stripe.Android.Velritec.Transaction.IErrorMessageInvoker, Stripe.Android.3ds")]
			get;
		}

		string ErrorDetails {
			[Register ("getErrorDetails", "()Ljava/lang/String;", "GetGetErrorDetailsHandler:Com.Stripe.Android.Velritec.Transaction.IErrorMessageInvoker, Stripe.Android.3ds")]
			get;
		}

		string TransactionID {
			[Register ("getTransactionID", "()Ljava/lang/String;", "GetGetTransactionIDHandler:Com.Stripe.Android.Velritec.Transaction.IErrorMessageInvoker, Stripe.Android.3ds")]
			get;
		}
	}
}
