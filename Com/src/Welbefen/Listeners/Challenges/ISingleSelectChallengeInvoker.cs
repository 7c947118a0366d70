/*
 * Wraps a Java object implementing the Java interface
 * com/welbefen/listeners/challenges/SingleSelectChallenge so that managed code can use it as
 * ISingleSelectChallenge, and routes calls from Java back into managed implementations.
 * Managed-to-Java calls go through the public members. On first use, each one looks up a JNI
 * method ID on the wrapped object's own class, caches it in a per-instance field, and invokes it
 * on Handle. Java-to-managed calls enter through the static n_ methods, which resolve the managed
 * peer from the incoming handle and forward to the matching interface member. The constructor must
 * run first, because every method lookup uses the global class reference it creates; Dispose
 * releases that reference.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Welbefen.Listeners.Challenges
{
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java callable wrapper for this class, since
	/// it only wraps objects that already exist on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/welbefen/listeners/challenges/SingleSelectChallenge", DoNotGenerateAcw=true)]
	internal class ISingleSelectChallengeInvoker : global::Java.Lang.Object, global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge {
	/// <summary>
	/// This is the interface's class as known to _members, and Validate checks against it.
	/// class_ref holds the concrete runtime class of one instance instead.
	/// </summary>
	static nint java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Gives the base object the concrete class of the wrapped instance rather than the interface
	/// class.
	/// </summary>
	protected override nint ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	public static new global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge? GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge> (handle, transfer);
	}

	/// <summary>
	/// Runs inside the base constructor call, before any field is set, so a handle of the wrong
	/// type is rejected with InvalidCastException before the wrapper takes it over. The message
	/// names the actual Java class.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.welbefen.listeners.challenges.SingleSelectChallenge"));
		return handle;
	}

	/// <summary>
	/// class_ref is zeroed after deletion so that a second Dispose does not delete the same global
	/// reference twice.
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
	/// GetObjectClass returns a local reference that is only valid in the current JNI frame. It is
	/// promoted to a global reference so method lookups work later, and the local one is then
	/// freed.
	/// </summary>
	public ISingleSelectChallengeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Filled lazily by the handler getter below and then reused. The static field keeps the
	/// delegate reachable for as long as the type is loaded.
	/// </summary>
	static Delegate? cb_selectObject_I;

	static Delegate GetSelectObject_IHandler ()
	{
		if (cb_selectObject_I is null)
			cb_selectObject_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SelectObject_I);
		return cb_selectObject_I;
	}

	/// <summary>
	/// Entry point for Java calling selectObject. DoNotTransfer leaves the reference owned by the
	/// JNI caller, and the null-forgiving operator assumes a peer always exists for the incoming
	/// handle.
	/// </summary>
	static void n_SelectObject_I (nint jnienv, nint native__this, int p0)
	{
		global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.SelectObject (p0);
	}

	/// <summary>
	/// Zero means the method ID has not been looked up yet for this instance.
	/// </summary>
	IntPtr id_selectObject_I;
	public unsafe void SelectObject (int p0)
	{
		if (id_selectObject_I == IntPtr.Zero)
			id_selectObject_I = JNIEnv.GetMethodID (class_ref, "selectObject", "(I)V");
		// A one-slot argument array on the stack holds the single int, matching the "(I)V"
		// signature (one int, void return).
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod  (Handle, id_selectObject_I, __args);
	}

	static Delegate? cb_getChallengeType;

	static Delegate GetGetChallengeTypeHandler ()
	{
		if (cb_getChallengeType is null)
			cb_getChallengeType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChallengeType);
		return cb_getChallengeType;
	}

	/// <summary>
	/// ToLocalJniHandle hands Java a fresh local reference to the managed result's Java object.
	/// </summary>
	static IntPtr n_GetChallengeType (nint jnienv, nint native__this)
	{
		global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.ChallengeType);
	}

	IntPtr id_getChallengeType;
	public unsafe global::Com.Welbefen.Listeners.ChallengeType? ChallengeType {
		get {
			if (id_getChallengeType == IntPtr.Zero)
				id_getChallengeType = JNIEnv.GetMethodID (class_ref, "getChallengeType", "()Lcom/welbefen/listeners/ChallengeType;");
			// TransferLocalRef gives the returned wrapper ownership of the local reference
			// produced by CallObjectMethod, so that reference is not left pending in the JNI
			// frame.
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

	static void n_ClickCancelButton (nint jnienv, nint native__this)
	{
		global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.ClickCancelButton ();
	}

	IntPtr id_clickCancelButton;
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

	static void n_ClickSubmitButton (nint jnienv, nint native__this)
	{
		global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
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

	static void n_ExpandTextsBeforeScreenshot (nint jnienv, nint native__this)
	{
		global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge __this = global::Java.Lang.Object.GetObject<global::Com.Welbefen.Listeners.Challenges.ISingleSelectChallenge> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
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
	/// Shared by all instances and created once per type. It ties the Java interface name to this
	/// invoker type, and java_class_ref, JniPeerMembers and ThresholdType all read from it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/welbefen/listeners/challenges/SingleSelectChallenge", typeof (ISingleSelectChallengeInvoker));
	}
}
