/*
 * Declares managed views of two Java SDK interfaces: IConfigParameters adds, reads and removes
 * string parameters, and IWarning exposes a warning's ID, message and severity. Each Register
 * attribute maps a member to its Java method name and JNI signature. Its third argument names the
 * invoker type that wraps a Java object implementing the interface when it reaches C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Init
{
    [Register("com/stripe/android/velritec/init/ConfigParameters", "", "Com.Stripe.Android.Velritec.Init.IConfigParametersInvoker")]
    public interface IConfigParameters : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Takes three strings and returns nothing. GetParamValue and RemoveParam both take two
        /// strings and return one, so removal hands a value back to the caller.
        /// </summary>
        [Register("addParam", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetAddParam_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.IConfigParametersInvoker, Stripe.Android.3ds")]
        void AddParam(string p0, string p1, string p2);

        [Register("getParamValue", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetParamValue_Ljava_lang_String_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.IConfigParametersInvoker, Stripe.Android.3ds")]
        string GetParamValue(string p0, string p1);

        [Register("removeParam", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetRemoveParam_Ljava_lang_String_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.IConfigParametersInvoker, Stripe.Android.3ds")]
        string RemoveParam(string p0, string p1);
    }

    /// <summary>
    /// The invoker named here is what C# receives whenever Java hands over a Warning object.
    /// </summary>
    [Register("com/stripe/android/velritec/init/Warning", "", "Com.Stripe.Android.Velritec.Init.IWarningInvoker")]
    public interface IWarning : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// All three IWarning members are get-only, so a warning can be read through this interface
        /// but never changed.
        /// </summary>
        string ID
        {
            [Register("getID", "()Ljava/lang/String;", "GetGetIDHandler:Com.Stripe.Android.Velritec.Init.IWarningInvoker, Stripe.Android.3ds")]
            get;
        }

        string Message
        {
            [Register("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler:Com.Stripe.Android.Velritec.Init.IWarningInvoker, Stripe.Android.3ds")]
            get;
        }

        WarningSeverity Severity
        {
            [Register("getSeverity", "()Lcom/stripe/android/velritec/init/Warning$Severity;", "GetGetSeverityHandler:Com.Stripe.Android.Velritec.Init.IWarningInvoker, Stripe.Android.3ds")]
            get;
        }
    }
}
