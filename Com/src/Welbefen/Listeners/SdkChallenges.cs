/*
 * Declares .NET binding interfaces for Java challenge types. Each Register attribute ties a member
 * to a Java class or method name and its JNI signature, and names an invoker type whose handler
 * routes the call across JNI. The challenge interface exposes the current challenge. The base
 * challenge offers cancel, submit, text expansion and its type, and two subinterfaces add
 * selecting an option by integer or typing a text value.
 */
namespace Com.Welbefen.Listeners
{
    [global::Android.Runtime.Register("com/welbefen/listeners/BaseSdkChallenge", "", "Com.Welbefen.Listeners.IBaseSdkChallengeInvoker")]
    public interface IBaseSdkChallenge : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The getter's JNI signature returns a Java object of class
        /// com/welbefen/listeners/ChallengeType, surfaced here as the bound ChallengeType type.
        /// </summary>
        global::Com.Welbefen.Listeners.ChallengeType ChallengeType { [global::Android.Runtime.Register("getChallengeType", "()Lcom/welbefen/listeners/ChallengeType;", "GetGetChallengeTypeHandler:Com.Welbefen.Listeners.IBaseSdkChallengeInvoker, Stripe.Android.3ds")] get; }
        [global::Android.Runtime.Register("clickCancelButton", "()V", "GetClickCancelButtonHandler:Com.Welbefen.Listeners.IBaseSdkChallengeInvoker, Stripe.Android.3ds")]
        void ClickCancelButton();
        [global::Android.Runtime.Register("clickSubmitButton", "()V", "GetClickSubmitButtonHandler:Com.Welbefen.Listeners.IBaseSdkChallengeInvoker, Stripe.Android.3ds")]
        void ClickSubmitButton();
        [global::Android.Runtime.Register("expandTextsBeforeScreenshot", "()V", "GetExpandTextsBeforeScreenshotHandler:Com.Welbefen.Listeners.IBaseSdkChallengeInvoker, Stripe.Android.3ds")]
        void ExpandTextsBeforeScreenshot();
    }
}
namespace Com.Welbefen.Listeners
{
    [global::Android.Runtime.Register("com/welbefen/listeners/SdkChallengeInterface", "", "Com.Welbefen.Listeners.ISdkChallengeInterfaceInvoker")]
    public interface ISdkChallengeInterface : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The return type is the base interface, so callers needing select or text members must
        /// test for or cast to the subinterfaces.
        /// </summary>
        global::Com.Welbefen.Listeners.IBaseSdkChallenge CurrentChallenge { [global::Android.Runtime.Register("getCurrentChallenge", "()Lcom/welbefen/listeners/BaseSdkChallenge;", "GetGetCurrentChallengeHandler:Com.Welbefen.Listeners.ISdkChallengeInterfaceInvoker, Stripe.Android.3ds")] get; }
    }
}
namespace Com.Welbefen.Listeners.Challenges
{
    /// <summary>
    /// Extends IBaseSdkChallenge, so an implementation must also provide cancel, submit, expand and
    /// the challenge type.
    /// </summary>
    [global::Android.Runtime.Register("com/welbefen/listeners/challenges/SingleSelectChallenge", "", "Com.Welbefen.Listeners.Challenges.ISingleSelectChallengeInvoker")]
    public interface ISingleSelectChallenge : global::Com.Welbefen.Listeners.IBaseSdkChallenge, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The "(I)V" signature takes one Java int and returns nothing; p0 maps directly to that
        /// int.
        /// </summary>
        [global::Android.Runtime.Register("selectObject", "(I)V", "GetSelectObject_IHandler:Com.Welbefen.Listeners.Challenges.ISingleSelectChallengeInvoker, Stripe.Android.3ds")]
        void SelectObject(int p0);
    }
    [global::Android.Runtime.Register("com/welbefen/listeners/challenges/TextChallenge", "", "Com.Welbefen.Listeners.Challenges.ITextChallengeInvoker")]
    public interface ITextChallenge : global::Com.Welbefen.Listeners.IBaseSdkChallenge, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The "(Ljava/lang/String;)V" signature passes the .NET string as a java.lang.String and
        /// returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("typeTextChallengeValue", "(Ljava/lang/String;)V", "GetTypeTextChallengeValue_Ljava_lang_String_Handler:Com.Welbefen.Listeners.Challenges.ITextChallengeInvoker, Stripe.Android.3ds")]
        void TypeTextChallengeValue(string p0);
    }
}
