/*
 * Lets managed code call a Java object that implements the Java interface
 * com/welbefen/listeners/challenges/TextChallenge through ITextChallenge, and lets Java invoke
 * managed implementations of the same interface. Each outgoing member lazily resolves and caches
 * its JNI method ID against the instance's concrete class, held in class_ref from construction
 * until Dispose. Incoming calls arrive at the static n_ methods, which look up the managed peer
 * without taking ownership of the handle and delegate to it. Beyond the shape shared with
 * ISingleSelectChallengeInvoker, the text member must convert strings both ways and release the
 * Java string it creates.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Welbefen.Listeners.Challenges
{
	/// <summary>
	/// No Java callable wrapper is generated for this type; it only wraps Java objects created
	/// elsewhere.
	/// </summary>
	[global::Android.Runtime.Register ("com/welbefen/listeners/challenges/TextChallenge", DoNotGenerateAcw=true)]
	internal class ITextChallengeInvoker : global::Java.Lang.Object, global::Com.Welbefen.Listeners.Challenges.ITextChallenge {
	/// <summary>
	/// Interface class from _members, used only for the type check in Validate, unlike the
	/// per-instance class_ref.
	/// </summary>
	static nint java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override nint ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	public static new global::Com.Welbefen.Listeners.Challenges.ITextChallenge? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ITextChallenge> (handle, transfer);
	}

	/// <summary>
	/// Executes as the argument to the base constructor, so a handle that is not a TextChallenge
	/// fails with InvalidCastException naming its real Java class before the wrapper is built.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.welbefen.listeners.challenges.TextChallenge"));
		return handle;
	}

	/// <summary>
	/// The global class reference is deleted and then zeroed so that repeated Dispose calls do not
	/// free it again.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	IntPtr class_ref;

	/// <summary>
	/// The class comes back as a local reference tied to the current JNI frame. It is kept as a
	/// global reference for later GetMethodID calls, and the local copy is deleted right away.
	/// </summary>
	public ITextChallengeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Created on first request by the getter below and stored statically, so one delegate instance
	/// serves every later request.
	/// </summary>
	static Delegate? cb_typeTextChallengeValue_Ljava_lang_String_;

	static Delegate GetTypeTextChallengeValue_Ljava_lang_String_Handler ()
	{
		if (cb_typeTextChallengeValue_Ljava_lang_String_ is null)
			cb_typeTextChallengeValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TypeTextChallengeValue_Ljava_lang_String_);
		return cb_typeTextChallengeValue_Ljava_lang_String_;
	}

	/// <summary>
	/// Java's String argument is copied into a managed string with DoNotTransfer, leaving the
	/// caller's reference untouched. The null-forgiving operator passes the result on even though
	/// GetString is typed as possibly null.
	/// </summary>
	static void n_TypeTextChallengeValue_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
	{
		global::Com.Welbefen.Listeners.Challenges.ITextChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ITextChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.TypeTextChallengeValue (p0!);
	}

	/// <summary>
	/// Zero until the first call looks up the method ID on this instance's class.
	/// </summary>
	IntPtr id_typeTextChallengeValue_Ljava_lang_String_;
	public unsafe void TypeTextChallengeValue (string? p0)
	{
		if (id_typeTextChallengeValue_Ljava_lang_String_ == IntPtr.Zero)
			id_typeTextChallengeValue_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "typeTextChallengeValue", "(Ljava/lang/String;)V");
		// NewString creates a Java string as a local reference. It is passed as the single JValue
		// argument and deleted right after the call, since local references otherwise pile up
		// until the native frame returns.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		JNIEnv.CallVoidMethod  (Handle, id_typeTextChallengeValue_Ljava_lang_String_, __args);
		JNIEnv.DeleteLocalRef (native_p0);
	}

	static Delegate? cb_getChallengeType;

	static Delegate GetGetChallengeTypeHandler ()
	{
		if (cb_getChallengeType is null)
			cb_getChallengeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChallengeType);
		return cb_getChallengeType;
	}

	/// <summary>
	/// Returns a new local reference to the Java object behind the managed ChallengeType, for Java
	/// to receive.
	/// </summary>
	static IntPtr n_GetChallengeType (nint jnienv, nint native__this)
	{
		global::Com.Welbefen.Listeners.Challenges.ITextChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ITextChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.ChallengeType);
	}

	IntPtr id_getChallengeType;
	public unsafe global::Com.Welbefen.Listeners.ChallengeType? ChallengeType {
		get {
			if (id_getChallengeType == IntPtr.Zero)
				id_getChallengeType = JNIEnv.GetMethodID (class_ref, "getChallengeType", "()Lcom/welbefen/listeners/ChallengeType;");
			// The local reference returned by CallObjectMethod is handed to the wrapper via
			// TransferLocalRef, so the wrapper becomes responsible for it.
			return global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.ChallengeType> (JNIEnv.CallObjectMethod  (Handle, id_getChallengeType), JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_clickCancelButton;

	static Delegate GetClickCancelButtonHandler ()
	{
		if (cb_clickCancelButton is null)
			cb_clickCancelButton = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClickCancelButton);
		return cb_clickCancelButton;
	}

	/// <summary>
	/// Java-side clickCancelButton arrives here. The peer is found without taking ownership of
	/// native__this, and the call is forwarded.
	/// </summary>
	static void n_ClickCancelButton (nint jnienv, nint native__this)
	{
		global::Com.Welbefen.Listeners.Challenges.ITextChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ITextChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.ClickCancelButton ();
	}

	IntPtr id_clickCancelButton;
	/// <summary>
	/// "()V" is the JNI signature for no arguments and a void return. The ID is cached after the
	/// first lookup.
	/// </summary>
	public unsafe void ClickCancelButton ()
	{
		if (id_clickCancelButton == IntPtr.Zero)
			id_clickCancelButton = JNIEnv.GetMethodID (class_ref, "clickCancelButton", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_clickCancelButton);
	}

	static Delegate? cb_clickSubmitButton;

	static Delegate GetClickSubmitButtonHandler ()
	{
		if (cb_clickSubmitButton is null)
			cb_clickSubmitButton = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClickSubmitButton);
		return cb_clickSubmitButton;
	}

	/// <summary>
	/// Forwards Java's clickSubmitButton to the managed peer found for native__this.
	/// </summary>
	static void n_ClickSubmitButton (nint jnienv, nint native__this)
	{
		global::Com.Welbefen.Listeners.Challenges.ITextChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ITextChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.ClickSubmitButton ();
	}

	IntPtr id_clickSubmitButton;
	public unsafe void ClickSubmitButton ()
	{
		if (id_clickSubmitButton == IntPtr.Zero)
			id_clickSubmitButton = JNIEnv.GetMethodID (class_ref, "clickSubmitButton", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_clickSubmitButton);
	}

	static Delegate? cb_expandTextsBeforeScreenshot;

	static Delegate GetExpandTextsBeforeScreenshotHandler ()
	{
		if (cb_expandTextsBeforeScreenshot is null)
			cb_expandTextsBeforeScreenshot = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExpandTextsBeforeScreenshot);
		return cb_expandTextsBeforeScreenshot;
	}

	/// <summary>
	/// Forwards Java's expandTextsBeforeScreenshot to the managed peer, leaving the incoming
	/// reference owned by the caller.
	/// </summary>
	static void n_ExpandTextsBeforeScreenshot (nint jnienv, nint native__this)
	{
		global::Com.Welbefen.Listeners.Challenges.ITextChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ITextChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.ExpandTextsBeforeScreenshot ();
	}

	IntPtr id_expandTextsBeforeScreenshot;
	public unsafe void ExpandTextsBeforeScreenshot ()
	{
		if (id_expandTextsBeforeScreenshot == IntPtr.Zero)
			id_expandTextsBeforeScreenshot = JNIEnv.GetMethodID (class_ref, "expandTextsBeforeScreenshot", "()V");
		JNIEnv.CallVoidMethod  (Handle, id_expandTextsBeforeScreenshot);
	}

	/// <summary>
	/// Created once per type and shared by every instance. It binds the TextChallenge interface
	/// name to this invoker for class lookup and peer type reporting.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/welbefen/listeners/challenges/TextChallenge", typeof (ITextChallengeInvoker));
	}
}
