/*
 * Interfaces projecting the Java 3DS2 service types into managed code, with each member tied by
 * its Register attribute to a Java method and JNI signature. IThreeDS2Service holds the version,
 * warnings, initialization, cleanup and two-string transaction creation. IStripeThreeDs2Service
 * adds createTransaction overloads that take more arguments.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Service {

	/// <summary>
	/// This interface and the one below both name the same invoker type, so a Java object of either
	/// type that has no managed class is wrapped by IStripeThreeDs2ServiceInvoker.
	/// </summary>
	[Register ("com/stripe/android/velritec/service/ThreeDS2Service", "", "Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker")]
	public interface IThreeDS2Service : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		string? SDKVersion {
			[Register ("getSDKVersion", "()Ljava/lang/String;", "GetGetSDKVersionHandler:Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker, Stripe.Android.3ds")]
			get;
		}

		/// <summary>
		/// The Java getter returns java.util.List, which surfaces here as an IList of IWarning
		/// wrappers and is annotated as possibly null.
		/// </summary>
		IList<global::Com.Stripe.Android.Velritec.Init.IWarning>? Warnings {
			[Register ("getWarnings", "()Ljava/util/List;", "GetGetWarningsHandler:Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker, Stripe.Android.3ds")]
			get;
		}

		[Register ("cleanup", "(Landroid/content/Context;)V", "GetCleanup_Landroid_content_Context_Handler:Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker, Stripe.Android.3ds")]
		void Cleanup (global::Android.Content.Context p0);

		[Register ("createTransaction", "(Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/velritec/transaction/Transaction;", "GetCreateTransaction_Ljava_lang_String_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker, Stripe.Android.3ds")]
		global::Com.Stripe.Android.Velritec.Transaction.ITransaction CreateTransaction (string p0, string p1);

		/// <summary>
		/// Parameters follow the Java order exactly (Context, ConfigParameters, String,
		/// UiCustomization), as spelled out in the JNI signature.
		/// </summary>
		[Register ("initialize", "(Landroid/content/Context;Lcom/stripe/android/velritec/init/ConfigParameters;Ljava/lang/String;Lcom/stripe/android/velritec/init/ui/UiCustomization;)V", "GetInitialize_Landroid_content_Context_Lcom_stripe_android_velritec_init_ConfigParameters_Ljava_lang_String_Lcom_stripe_android_velritec_init_ui_UiCustomization_Handler:Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker, Stripe.Android.3ds")]
		void Initialize (global::Android.Content.Context p0, global::Com.Stripe.Android.Velritec.Init.IConfigParameters p1, string p2, global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization p3);
	}

	[Register ("com/stripe/android/velritec/service/StripeThreeDs2Service", "", "Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker")]
	public interface IStripeThreeDs2Service : IThreeDS2Service {

		/// <summary>
		/// Overloads of the inherited two-string CreateTransaction. This one adds a bool and a
		/// string; the next one also adds a certificate list, a public key and a final string. Only
		/// p4 and p5 are annotated as nullable.
		/// </summary>
		[Register ("createTransaction", "(Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;)Lcom/stripe/android/velritec/transaction/Transaction;", "GetCreateTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Handler:Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker, Stripe.Android.3ds")]
		global::Com.Stripe.Android.Velritec.Transaction.ITransaction CreateTransaction (string p0, string p1, bool p2, string p3);

		[Register ("createTransaction", "(Ljava/lang/String;Ljava/lang/String;ZLjava/lang/String;Ljava/util/List;Ljava/security/PublicKey;Ljava/lang/String;)Lcom/stripe/android/velritec/transaction/Transaction;", "GetCreateTransaction_Ljava_lang_String_Ljava_lang_String_ZLjava_lang_String_Ljava_util_List_Ljava_security_PublicKey_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Service.IStripeThreeDs2ServiceInvoker, Stripe.Android.3ds")]
		global::Com.Stripe.Android.Velritec.Transaction.ITransaction CreateTransaction (string p0, string p1, bool p2, string p3, IList<global::Java.Security.Cert.X509Certificate>? p4, global::Java.Security.IPublicKey? p5, string p6);
	}
}
