/*
 * Exposes a Java multi-line card entry widget to C# as an Android LinearLayout. Each member has a
 * managed entry point that looks up a JNI method ID once, caches it in a static field, and calls
 * the Java method on this object's handle. Each member also has a static n_ callback, which Java
 * can call to reach a managed override, and a handler getter that hands that callback to the
 * runtime. The five C# events share one Java listener object, which is created on the first
 * subscription and removed when the last handler goes. Constructors must attach a Java peer before
 * any other member is used, because every call goes through Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.View {
	/// <summary>
	/// DoNotGenerateAcw=true binds this managed type to the existing Java class by its JNI name, so
	/// no separate Java callable wrapper is emitted for it; the interface adds the card widget
	/// contract that the Java class implements.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/stripe/android/view/CardMultilineWidget", DoNotGenerateAcw=true)]
	public class CardMultilineWidget : global::Android.Widget.LinearLayout, global::Com.Stripe.Android.View.ICardWidget {
		/// <summary>
		/// Peer-member table keyed by the Java class name; JniPeerMembers returns it so that
		/// runtime lookups for this type resolve against
		/// com/stripe/android/view/CardMultilineWidget and not against LinearLayout.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/view/CardMultilineWidget", typeof (CardMultilineWidget));

		/// <summary>
		/// Cached JNI class reference; it stays IntPtr.Zero until class_ref is first read. The
		/// `new` modifier hides the LinearLayout field of the same name, so each binding level
		/// keeps its own class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass takes the field by ref, so the lookup runs only while the field is
				// zero; every later read of class_ref returns the cached handle.
				return JNIEnv.FindClass ("com/stripe/android/view/CardMultilineWidget", ref java_class_handle);
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class that marks this level of the hierarchy for the runtime; together with
		/// ThresholdType it lets the runtime tell calls on this exact type apart from calls on a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CardMultilineWidget); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer states whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected CardMultilineWidget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java widget with only a Context. The base call passes IntPtr.Zero, so
		/// LinearLayout creates no Java object of its own and this body creates exactly one.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CardMultilineWidget (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java peer is already attached, for example when Java
			// created the object and the runtime is building its managed side, so the body must
			// not create a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack; a null context becomes a null Java reference
				// and is not rejected here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				const string __id = "(Landroid/content/Context;)V";

				// For a managed subclass, StartCreateInstance allocates the Java class registered
				// for the runtime type, and FinishCreateInstance then runs its constructor with
				// the same signature. The Java object is then of the subclass's class, so Java
				// calls to overridden methods reach the subclass's managed overrides.
				if (GetType () != typeof (CardMultilineWidget)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __args);
					return;
				}

				// For this exact type, the Java constructor is found by the "<init>" name and the
				// signature, and NewObject calls it directly. TransferLocalRef hands the returned
				// local reference to SetHandle, which takes ownership of it.
				SetHandle (JNIEnv.NewObject (class_ref, JNIEnv.GetMethodID (class_ref, "<init>", __id), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Same creation path as the one-argument constructor, with the layout AttributeSet as a
		/// second argument; a null attrs is passed to Java as null.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe CardMultilineWidget (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

				if (GetType () != typeof (CardMultilineWidget)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __args);
					return;
				}

				SetHandle (JNIEnv.NewObject (class_ref, JNIEnv.GetMethodID (class_ref, "<init>", __id), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe CardMultilineWidget (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyleAttr);
				const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

				if (GetType () != typeof (CardMultilineWidget)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, __id, __args);
					return;
				}

				SetHandle (JNIEnv.NewObject (class_ref, JNIEnv.GetMethodID (class_ref, "<init>", __id), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for n_GetCard; it is built on first request and reused after that.
		/// </summary>
		static Delegate cb_getCard;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the Card getter names this method, so the runtime calls it
		/// when a managed subclass is registered and needs a native entry for getCard. The delegate
		/// is created lazily and stored so that repeated registrations share one delegate.
		/// </summary>
		static Delegate GetGetCardHandler ()
		{
			if (cb_getCard == null)
				cb_getCard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCard);
			return cb_getCard;
		}

		/// <summary>
		/// Java reaches this when getCard runs on an object whose managed type overrides Card. The
		/// peer is looked up with DoNotTransfer because native__this belongs to the Java caller.
		/// The virtual Card property runs, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetCard (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Card);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID for getCard; zero until the first read of Card, after which all instances
		/// share it because method IDs belong to the class.
		/// </summary>
		static IntPtr id_getCard;
		/// <summary>
		/// CallObjectMethod dispatches virtually on the Java side. Its local reference result is
		/// passed with TransferLocalRef to GetObject, which wraps it as a managed Card and releases
		/// the local reference.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.Card Card {
			[Register ("getCard", "()Lcom/stripe/android/model/Card;", "GetGetCardHandler")]
			get {
				if (id_getCard == IntPtr.Zero)
					id_getCard = JNIEnv.GetMethodID (class_ref, "getCard", "()Lcom/stripe/android/model/Card;");
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.Card> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCard), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCardBuilder;
#pragma warning disable 0169
		static Delegate GetGetCardBuilderHandler ()
		{
			if (cb_getCardBuilder == null)
				cb_getCardBuilder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardBuilder);
			return cb_getCardBuilder;
		}

		static IntPtr n_GetCardBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same round trip as n_GetCard, but through the CardBuilder property, so a managed
			// override of CardBuilder is what Java receives.
			return JNIEnv.ToLocalJniHandle (__this.CardBuilder);
		}
#pragma warning restore 0169

		static IntPtr id_getCardBuilder;
		/// <summary>
		/// Returns the Java Card.Builder from getCardBuilder wrapped as a managed object; the local
		/// reference is handed over with TransferLocalRef, as in the Card getter.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.Card.Builder CardBuilder {
			[Register ("getCardBuilder", "()Lcom/stripe/android/model/Card$Builder;", "GetGetCardBuilderHandler")]
			get {
				if (id_getCardBuilder == IntPtr.Zero)
					id_getCardBuilder = JNIEnv.GetMethodID (class_ref, "getCardBuilder", "()Lcom/stripe/android/model/Card$Builder;");
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.Card.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCardBuilder), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPaymentMethodBillingDetails;
#pragma warning disable 0169
		static Delegate GetGetPaymentMethodBillingDetailsHandler ()
		{
			if (cb_getPaymentMethodBillingDetails == null)
				cb_getPaymentMethodBillingDetails = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentMethodBillingDetails);
			return cb_getPaymentMethodBillingDetails;
		}

		static IntPtr n_GetPaymentMethodBillingDetails (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads PaymentMethodBillingDetails on the managed peer, so a subclass override is
			// used, and returns it to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.PaymentMethodBillingDetails);
		}
#pragma warning restore 0169

		static IntPtr id_getPaymentMethodBillingDetails;
		/// <summary>
		/// Calls getPaymentMethodBillingDetails and wraps the returned PaymentMethod.BillingDetails
		/// object; the method ID is resolved against class_ref only on the first read.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails PaymentMethodBillingDetails {
			[Register ("getPaymentMethodBillingDetails", "()Lcom/stripe/android/model/PaymentMethod$BillingDetails;", "GetGetPaymentMethodBillingDetailsHandler")]
			get {
				if (id_getPaymentMethodBillingDetails == IntPtr.Zero)
					id_getPaymentMethodBillingDetails = JNIEnv.GetMethodID (class_ref, "getPaymentMethodBillingDetails", "()Lcom/stripe/android/model/PaymentMethod$BillingDetails;");
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethod.BillingDetails> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPaymentMethodBillingDetails), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPaymentMethodCard;
#pragma warning disable 0169
		static Delegate GetGetPaymentMethodCardHandler ()
		{
			if (cb_getPaymentMethodCard == null)
				cb_getPaymentMethodCard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaymentMethodCard);
			return cb_getPaymentMethodCard;
		}

		static IntPtr n_GetPaymentMethodCard (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PaymentMethodCard);
		}
#pragma warning restore 0169

		static IntPtr id_getPaymentMethodCard;
		/// <summary>
		/// Returns the widget's PaymentMethodCreateParams.Card through getPaymentMethodCard; the
		/// signature names the nested Java class with $, matching the managed nested type used in
		/// GetObject.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.PaymentMethodCreateParams.Card PaymentMethodCard {
			[Register ("getPaymentMethodCard", "()Lcom/stripe/android/model/PaymentMethodCreateParams$Card;", "GetGetPaymentMethodCardHandler")]
			get {
				if (id_getPaymentMethodCard == IntPtr.Zero)
					id_getPaymentMethodCard = JNIEnv.GetMethodID (class_ref, "getPaymentMethodCard", "()Lcom/stripe/android/model/PaymentMethodCreateParams$Card;");
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethodCreateParams.Card> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getPaymentMethodCard), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate that lets Java's clear() reach a managed override of Clear.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of native__this and calls the virtual
		/// Clear, so an override runs in place of the Java call.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		static IntPtr id_clear;
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			// Takes no arguments and returns nothing, so the call needs only the object handle and
			// the cached method ID.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clear);
		}

		static Delegate cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_;
#pragma warning disable 0169
		static Delegate GetSetCardInputListener_Lcom_stripe_android_view_CardInputListener_Handler ()
		{
			if (cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ == null)
				cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardInputListener_Lcom_stripe_android_view_CardInputListener_);
			return cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_;
		}

		static void n_SetCardInputListener_Lcom_stripe_android_view_CardInputListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardInputListener)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener reference is wrapped with DoNotTransfer because Java still owns it; a
			// null reference reaches SetCardInputListener as null.
			global::Com.Stripe.Android.View.ICardInputListener cardInputListener = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.ICardInputListener> (native_cardInputListener, JniHandleOwnership.DoNotTransfer);
			__this.SetCardInputListener (cardInputListener);
		}
#pragma warning restore 0169

		static IntPtr id_setCardInputListener_Lcom_stripe_android_view_CardInputListener_;
		[Register ("setCardInputListener", "(Lcom/stripe/android/view/CardInputListener;)V", "GetSetCardInputListener_Lcom_stripe_android_view_CardInputListener_Handler")]
		public virtual unsafe void SetCardInputListener (global::Com.Stripe.Android.View.ICardInputListener cardInputListener)
		{
			if (id_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ == IntPtr.Zero)
				id_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ = JNIEnv.GetMethodID (class_ref, "setCardInputListener", "(Lcom/stripe/android/view/CardInputListener;)V");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((cardInputListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardInputListener).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCardInputListener_Lcom_stripe_android_view_CardInputListener_, __args);
		}

		static Delegate cb_setCardNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setCardNumber_Ljava_lang_String_ == null)
				cb_setCardNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardNumber_Ljava_lang_String_);
			return cb_setCardNumber_Ljava_lang_String_;
		}

		static void n_SetCardNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardNumber)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string; DoNotTransfer leaves the caller's
			// reference alone, so this callback does not delete it.
			string cardNumber = JNIEnv.GetString (native_cardNumber, JniHandleOwnership.DoNotTransfer);
			__this.SetCardNumber (cardNumber);
		}
#pragma warning restore 0169

		static IntPtr id_setCardNumber_Ljava_lang_String_;
		[Register ("setCardNumber", "(Ljava/lang/String;)V", "GetSetCardNumber_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCardNumber (string cardNumber)
		{
			if (id_setCardNumber_Ljava_lang_String_ == IntPtr.Zero)
				id_setCardNumber_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCardNumber", "(Ljava/lang/String;)V");
			// NewString makes a Java string as a local reference. The finally block deletes it
			// even if the Java call throws, so repeated calls do not build up entries in the JNI
			// local reference table.
			IntPtr native_cardNumber = JNIEnv.NewString (cardNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cardNumber);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCardNumber_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cardNumber);
			}
		}

		static Delegate cb_setCardNumberTextWatcher_Landroid_text_TextWatcher_;
#pragma warning disable 0169
		static Delegate GetSetCardNumberTextWatcher_Landroid_text_TextWatcher_Handler ()
		{
			if (cb_setCardNumberTextWatcher_Landroid_text_TextWatcher_ == null)
				cb_setCardNumberTextWatcher_Landroid_text_TextWatcher_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardNumberTextWatcher_Landroid_text_TextWatcher_);
			return cb_setCardNumberTextWatcher_Landroid_text_TextWatcher_;
		}

		static void n_SetCardNumberTextWatcher_Landroid_text_TextWatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardNumberTextWatcher)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ITextWatcher cardNumberTextWatcher = global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (native_cardNumberTextWatcher, JniHandleOwnership.DoNotTransfer);
			// Sends the card-number TextWatcher from Java to the managed virtual method, so a
			// subclass can intercept or wrap it.
			__this.SetCardNumberTextWatcher (cardNumberTextWatcher);
		}
#pragma warning restore 0169

		static IntPtr id_setCardNumberTextWatcher_Landroid_text_TextWatcher_;
		[Register ("setCardNumberTextWatcher", "(Landroid/text/TextWatcher;)V", "GetSetCardNumberTextWatcher_Landroid_text_TextWatcher_Handler")]
		public virtual unsafe void SetCardNumberTextWatcher (global::Android.Text.ITextWatcher cardNumberTextWatcher)
		{
			if (id_setCardNumberTextWatcher_Landroid_text_TextWatcher_ == IntPtr.Zero)
				id_setCardNumberTextWatcher_Landroid_text_TextWatcher_ = JNIEnv.GetMethodID (class_ref, "setCardNumberTextWatcher", "(Landroid/text/TextWatcher;)V");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((cardNumberTextWatcher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardNumberTextWatcher).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCardNumberTextWatcher_Landroid_text_TextWatcher_, __args);
		}

		static Delegate cb_setCvcLabel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCvcLabel_Ljava_lang_String_Handler ()
		{
			if (cb_setCvcLabel_Ljava_lang_String_ == null)
				cb_setCvcLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCvcLabel_Ljava_lang_String_);
			return cb_setCvcLabel_Ljava_lang_String_;
		}

		static void n_SetCvcLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cvcLabel)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java label string to a managed string before calling the override; the
			// Java reference stays owned by Java.
			string cvcLabel = JNIEnv.GetString (native_cvcLabel, JniHandleOwnership.DoNotTransfer);
			__this.SetCvcLabel (cvcLabel);
		}
#pragma warning restore 0169

		static IntPtr id_setCvcLabel_Ljava_lang_String_;
		[Register ("setCvcLabel", "(Ljava/lang/String;)V", "GetSetCvcLabel_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCvcLabel (string cvcLabel)
		{
			if (id_setCvcLabel_Ljava_lang_String_ == IntPtr.Zero)
				id_setCvcLabel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCvcLabel", "(Ljava/lang/String;)V");
			// Same local-reference handling as SetCardNumber: the temporary Java string lives only
			// for the call and is deleted in finally.
			IntPtr native_cvcLabel = JNIEnv.NewString (cvcLabel);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cvcLabel);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCvcLabel_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cvcLabel);
			}
		}

		static Delegate cb_setCvcNumberTextWatcher_Landroid_text_TextWatcher_;
#pragma warning disable 0169
		static Delegate GetSetCvcNumberTextWatcher_Landroid_text_TextWatcher_Handler ()
		{
			if (cb_setCvcNumberTextWatcher_Landroid_text_TextWatcher_ == null)
				cb_setCvcNumberTextWatcher_Landroid_text_TextWatcher_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCvcNumberTextWatcher_Landroid_text_TextWatcher_);
			return cb_setCvcNumberTextWatcher_Landroid_text_TextWatcher_;
		}

		static void n_SetCvcNumberTextWatcher_Landroid_text_TextWatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cvcNumberTextWatcher)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ITextWatcher cvcNumberTextWatcher = global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (native_cvcNumberTextWatcher, JniHandleOwnership.DoNotTransfer);
			// Sends the CVC field's TextWatcher to the managed virtual method so that overrides
			// see it before or in place of the Java setter.
			__this.SetCvcNumberTextWatcher (cvcNumberTextWatcher);
		}
#pragma warning restore 0169

		static IntPtr id_setCvcNumberTextWatcher_Landroid_text_TextWatcher_;
		[Register ("setCvcNumberTextWatcher", "(Landroid/text/TextWatcher;)V", "GetSetCvcNumberTextWatcher_Landroid_text_TextWatcher_Handler")]
		public virtual unsafe void SetCvcNumberTextWatcher (global::Android.Text.ITextWatcher cvcNumberTextWatcher)
		{
			if (id_setCvcNumberTextWatcher_Landroid_text_TextWatcher_ == IntPtr.Zero)
				id_setCvcNumberTextWatcher_Landroid_text_TextWatcher_ = JNIEnv.GetMethodID (class_ref, "setCvcNumberTextWatcher", "(Landroid/text/TextWatcher;)V");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((cvcNumberTextWatcher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cvcNumberTextWatcher).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCvcNumberTextWatcher_Landroid_text_TextWatcher_, __args);
		}

		static Delegate cb_setExpiryDateTextWatcher_Landroid_text_TextWatcher_;
#pragma warning disable 0169
		static Delegate GetSetExpiryDateTextWatcher_Landroid_text_TextWatcher_Handler ()
		{
			if (cb_setExpiryDateTextWatcher_Landroid_text_TextWatcher_ == null)
				cb_setExpiryDateTextWatcher_Landroid_text_TextWatcher_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetExpiryDateTextWatcher_Landroid_text_TextWatcher_);
			return cb_setExpiryDateTextWatcher_Landroid_text_TextWatcher_;
		}

		static void n_SetExpiryDateTextWatcher_Landroid_text_TextWatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expiryDateTextWatcher)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ITextWatcher expiryDateTextWatcher = global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (native_expiryDateTextWatcher, JniHandleOwnership.DoNotTransfer);
			// Sends the expiry-date TextWatcher from Java to the managed virtual method with the
			// Java reference left unowned.
			__this.SetExpiryDateTextWatcher (expiryDateTextWatcher);
		}
#pragma warning restore 0169

		static IntPtr id_setExpiryDateTextWatcher_Landroid_text_TextWatcher_;
		[Register ("setExpiryDateTextWatcher", "(Landroid/text/TextWatcher;)V", "GetSetExpiryDateTextWatcher_Landroid_text_TextWatcher_Handler")]
		public virtual unsafe void SetExpiryDateTextWatcher (global::Android.Text.ITextWatcher expiryDateTextWatcher)
		{
			if (id_setExpiryDateTextWatcher_Landroid_text_TextWatcher_ == IntPtr.Zero)
				id_setExpiryDateTextWatcher_Landroid_text_TextWatcher_ = JNIEnv.GetMethodID (class_ref, "setExpiryDateTextWatcher", "(Landroid/text/TextWatcher;)V");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((expiryDateTextWatcher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) expiryDateTextWatcher).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setExpiryDateTextWatcher_Landroid_text_TextWatcher_, __args);
		}

		static Delegate cb_setPostalCodeTextWatcher_Landroid_text_TextWatcher_;
#pragma warning disable 0169
		static Delegate GetSetPostalCodeTextWatcher_Landroid_text_TextWatcher_Handler ()
		{
			if (cb_setPostalCodeTextWatcher_Landroid_text_TextWatcher_ == null)
				cb_setPostalCodeTextWatcher_Landroid_text_TextWatcher_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPostalCodeTextWatcher_Landroid_text_TextWatcher_);
			return cb_setPostalCodeTextWatcher_Landroid_text_TextWatcher_;
		}

		static void n_SetPostalCodeTextWatcher_Landroid_text_TextWatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_postalCodeTextWatcher)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ITextWatcher postalCodeTextWatcher = global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (native_postalCodeTextWatcher, JniHandleOwnership.DoNotTransfer);
			// Sends the postal-code TextWatcher from Java to the managed virtual method.
			__this.SetPostalCodeTextWatcher (postalCodeTextWatcher);
		}
#pragma warning restore 0169

		static IntPtr id_setPostalCodeTextWatcher_Landroid_text_TextWatcher_;
		[Register ("setPostalCodeTextWatcher", "(Landroid/text/TextWatcher;)V", "GetSetPostalCodeTextWatcher_Landroid_text_TextWatcher_Handler")]
		public virtual unsafe void SetPostalCodeTextWatcher (global::Android.Text.ITextWatcher postalCodeTextWatcher)
		{
			if (id_setPostalCodeTextWatcher_Landroid_text_TextWatcher_ == IntPtr.Zero)
				id_setPostalCodeTextWatcher_Landroid_text_TextWatcher_ = JNIEnv.GetMethodID (class_ref, "setPostalCodeTextWatcher", "(Landroid/text/TextWatcher;)V");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((postalCodeTextWatcher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) postalCodeTextWatcher).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setPostalCodeTextWatcher_Landroid_text_TextWatcher_, __args);
		}

		static Delegate cb_setShouldShowPostalCode_Z;
#pragma warning disable 0169
		static Delegate GetSetShouldShowPostalCode_ZHandler ()
		{
			if (cb_setShouldShowPostalCode_Z == null)
				cb_setShouldShowPostalCode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShouldShowPostalCode_Z);
			return cb_setShouldShowPostalCode_Z;
		}

		/// <summary>
		/// The JNI boolean (Z in the signature) arrives already marshalled as a C# bool, so it is
		/// passed straight to the override.
		/// </summary>
		static void n_SetShouldShowPostalCode_Z (IntPtr jnienv, IntPtr native__this, bool shouldShowPostalCode)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShouldShowPostalCode (shouldShowPostalCode);
		}
#pragma warning restore 0169

		static IntPtr id_setShouldShowPostalCode_Z;
		[Register ("setShouldShowPostalCode", "(Z)V", "GetSetShouldShowPostalCode_ZHandler")]
		public virtual unsafe void SetShouldShowPostalCode (bool shouldShowPostalCode)
		{
			if (id_setShouldShowPostalCode_Z == IntPtr.Zero)
				id_setShouldShowPostalCode_Z = JNIEnv.GetMethodID (class_ref, "setShouldShowPostalCode", "(Z)V");
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is packed as a JNI boolean argument; no reference is created, so nothing
			// needs deleting afterwards.
			__args [0] = new JniArgumentValue (shouldShowPostalCode);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setShouldShowPostalCode_Z, __args);
		}

		static Delegate cb_validateAllFields;
#pragma warning disable 0169
		static Delegate GetValidateAllFieldsHandler ()
		{
			if (cb_validateAllFields == null)
				cb_validateAllFields = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ValidateAllFields);
			return cb_validateAllFields;
		}

		/// <summary>
		/// Returns the managed override's result to Java as the boolean result of
		/// validateAllFields.
		/// </summary>
		static bool n_ValidateAllFields (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ValidateAllFields ();
		}
#pragma warning restore 0169

		static IntPtr id_validateAllFields;
		[Register ("validateAllFields", "()Z", "GetValidateAllFieldsHandler")]
		public virtual unsafe bool ValidateAllFields ()
		{
			if (id_validateAllFields == IntPtr.Zero)
				id_validateAllFields = JNIEnv.GetMethodID (class_ref, "validateAllFields", "()Z");
			// CallBooleanMethod returns the Java method's boolean result directly; the ()Z
			// signature means no arguments and a boolean result.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_validateAllFields);
		}

		static Delegate cb_validateCardNumber;
#pragma warning disable 0169
		static Delegate GetValidateCardNumberHandler ()
		{
			if (cb_validateCardNumber == null)
				cb_validateCardNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ValidateCardNumber);
			return cb_validateCardNumber;
		}

		/// <summary>
		/// Lets Java's validateCardNumber reach a managed override and returns its bool to the Java
		/// caller.
		/// </summary>
		static bool n_ValidateCardNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardMultilineWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardMultilineWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ValidateCardNumber ();
		}
#pragma warning restore 0169

		static IntPtr id_validateCardNumber;
		[Register ("validateCardNumber", "()Z", "GetValidateCardNumberHandler")]
		public virtual unsafe bool ValidateCardNumber ()
		{
			if (id_validateCardNumber == IntPtr.Zero)
				id_validateCardNumber = JNIEnv.GetMethodID (class_ref, "validateCardNumber", "()Z");
			// Returns Java's validateCardNumber result; the method ID is resolved only on the
			// first call.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_validateCardNumber);
		}

		/// <summary>
		/// Weak reference to the one ICardInputListenerImplementor that all five events share.
		/// While it still yields an implementor, later subscriptions add handlers to it without
		/// calling SetCardInputListener again.
		/// </summary>
		WeakReference weak_implementor_SetCardInputListener;

		/// <summary>
		/// On add, EventHelper reuses the implementor from the weak reference, or builds one with
		/// __CreateICardInputListenerImplementor and installs it through SetCardInputListener, and
		/// then attaches the handler. On remove, the handler is detached, and if __IsEmpty reports
		/// that no handler of any of the five kinds remains, SetCardInputListener(null) clears the
		/// Java listener. For example, with CardComplete and CvcComplete each subscribed once,
		/// removing CardComplete keeps the listener and removing CvcComplete afterwards clears it.
		/// </summary>
		public event EventHandler CardComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnCardCompleteHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnCardCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor and the Java listener with CardComplete; only the handler list it
		/// changes differs, so subscribing here alone is enough to install the listener.
		/// </summary>
		public event EventHandler CvcComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnCvcCompleteHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnCvcCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same add and remove path as the other events; the listener is cleared only when
		/// this and every other handler list are empty.
		/// </summary>
		public event EventHandler ExpirationComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnExpirationCompleteHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnExpirationCompleteHandler -= value);
			}
		}

		/// <summary>
		/// The only event whose handlers take arguments: FocusChangeEventArgs carries what the
		/// listener's focus callback reports, while the other four use plain EventHandler.
		/// </summary>
		public event EventHandler<FocusChangeEventArgs> FocusChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnFocusChangeHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnFocusChangeHandler -= value);
			}
		}

		/// <summary>
		/// Adds or removes postal-code completion handlers on the shared implementor; removing the
		/// last handler of all five kinds detaches the listener from the widget.
		/// </summary>
		public event EventHandler PostalCodeComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnPostalCodeCompleteHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnPostalCodeCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls when no live implementor exists. It passes this widget to
		/// the implementor, which raises the events with the widget as the sender.
		/// </summary>
		global::Com.Stripe.Android.View.ICardInputListenerImplementor __CreateICardInputListenerImplementor ()
		{
			return new global::Com.Stripe.Android.View.ICardInputListenerImplementor (this);
		}
	}
}
