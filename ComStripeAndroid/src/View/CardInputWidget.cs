/*
 * Exposes the Java CardInputWidget view to managed code as a LinearLayout subclass, sending each
 * public constructor, property read and method call across JNI through the shared _members table.
 * Calls go both ways: public members invoke the Java methods, and each static n_ callback, reached
 * through the handler named in its Register attribute, lets Java call a managed override by
 * finding the peer and calling the virtual member. String arguments become JNI local references
 * that are deleted after the call, while object arguments pass their existing handles. The five
 * card-input events share one listener implementor, which is created on first subscription, handed
 * to SetCardInputListener, and detached with a null listener once no handlers remain.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Stripe.Android.View {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']"
	[global::Android.Runtime.Register ("com/stripe/android/view/CardInputWidget", DoNotGenerateAcw=true)]
	public class CardInputWidget : global::Android.Widget.LinearLayout, global::Com.Stripe.Android.View.ICardWidget {
		/// <summary>
		/// Binds this managed type to the Java class by its JNI name. Every constructor and member
		/// below looks up its Java method through this one table by a "name.signature" string, so
		/// the class name and each signature must match the Java side exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/view/CardInputWidget", typeof (CardInputWidget));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer table. The reference belongs
		/// to that table, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the base-class machinery, so inherited Java.Lang.Object calls
		/// resolve against this Java class rather than LinearLayout.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this class as the boundary between the bound Java
		/// type and managed subclasses. The runtime compares an instance's type with them when
		/// choosing between virtual and non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass, taken from the same peer table so the two
		/// always describe the same class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one the runtime surfaces from a
		/// Java call. transfer tells the base class whether this wrapper takes over the reference
		/// behind javaReference.
		/// </summary>
		protected CardInputWidget (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CardInputWidget (global::Android.Content.Context context)  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, as when Java constructs a
			// managed subclass and the runtime activates this peer. Returning here prevents a
			// second Java instance from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The argument array lives on the stack only for the two creation calls below. A null
			// context is sent as a null JNI reference rather than throwing here.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Passing the runtime type lets StartCreateInstance allocate the Java class that
			// matches a managed subclass, rather than always the base widget.
			var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
			// The handle is attached before FinishCreateInstance runs the Java constructor, so
			// callbacks the constructor makes into managed overrides can find this peer.
			// TransferLocalRef makes the wrapper responsible for releasing the local reference.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		/// <summary>
		/// Follows the same sequence as the one-argument constructor, adding the layout attribute
		/// set; a null attrs becomes a null JNI reference.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe CardInputWidget (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
		}

		/// <summary>
		/// Adds defStyleAttr, which is passed to Java as a plain int with no check on this side.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe CardInputWidget (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr)  : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue (defStyleAttr);
			var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", ((object) this).GetType (), __args);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getCard. It stays null until the handler
		/// below is first requested, and later requests reuse the same instance.
		/// </summary>
		static Delegate cb_getCard;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Card getter's Register attribute. The runtime calls it when it registers
		/// native methods for a managed subclass, and JNINativeWrapper wraps n_GetCard so that
		/// managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetCardHandler ()
		{
			if (cb_getCard == null)
				cb_getCard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCard);
			return cb_getCard;
		}

		/// <summary>
		/// Runs when Java calls getCard on a managed subclass. It finds the existing peer without
		/// taking over its reference, reads the virtual Card property so an override is honoured,
		/// and returns the result as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_GetCard (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Card);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily built cache for the getCardBuilder callback, created the same way as cb_getCard.
		/// </summary>
		static Delegate cb_getCardBuilder;
#pragma warning disable 0169
		static Delegate GetGetCardBuilderHandler ()
		{
			if (cb_getCardBuilder == null)
				cb_getCardBuilder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardBuilder);
			return cb_getCardBuilder;
		}

		/// <summary>
		/// Java-side entry to the CardBuilder property, using the same peer lookup and
		/// local-reference return as n_GetCard.
		/// </summary>
		static IntPtr n_GetCardBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CardBuilder);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily built cache for the getPaymentMethodCard callback.
		/// </summary>
		static Delegate cb_getPaymentMethodCard;
#pragma warning disable 0169
		static Delegate GetGetPaymentMethodCardHandler ()
		{
			if (cb_getPaymentMethodCard == null)
				cb_getPaymentMethodCard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPaymentMethodCard);
			return cb_getPaymentMethodCard;
		}

		/// <summary>
		/// Java-side entry to PaymentMethodCard, following the same pattern as n_GetCard.
		/// </summary>
		static IntPtr n_GetPaymentMethodCard (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.PaymentMethodCard);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getCard through virtual dispatch. The returned local reference is handed to
		/// the wrapper with TransferLocalRef, which releases it there, and a null Java result
		/// becomes a null Card.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.Card Card {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='getCard' and count(parameter)=0]"
			[Register ("getCard", "()Lcom/stripe/android/model/Card;", "GetGetCardHandler")]
			get {
				const string __id = "getCard.()Lcom/stripe/android/model/Card;";
				// The argument pointer is null because the Java method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the builder from Java with the same ownership rules as Card. Each read calls into
		/// Java again instead of caching a value.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.Card.Builder CardBuilder {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='getCardBuilder' and count(parameter)=0]"
			[Register ("getCardBuilder", "()Lcom/stripe/android/model/Card$Builder;", "GetGetCardBuilderHandler")]
			get {
				const string __id = "getCardBuilder.()Lcom/stripe/android/model/Card$Builder;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Card.Builder is a nested managed type that maps to the Java inner class
				// Card$Builder named in the signature.
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.Card.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the payment-method card parameters from Java on every access, with the same
		/// reference handling as Card.
		/// </summary>
		public virtual unsafe global::Com.Stripe.Android.Model.PaymentMethodCreateParams.Card PaymentMethodCard {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='getPaymentMethodCard' and count(parameter)=0]"
			[Register ("getPaymentMethodCard", "()Lcom/stripe/android/model/PaymentMethodCreateParams$Card;", "GetGetPaymentMethodCardHandler")]
			get {
				const string __id = "getPaymentMethodCard.()Lcom/stripe/android/model/PaymentMethodCreateParams$Card;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.PaymentMethodCreateParams.Card> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily built cache for the clear callback.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Called when Java invokes clear on a managed subclass. It forwards to the virtual Clear
		/// so that an override runs.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// The finally block is empty because Clear passes no native arguments that need
			// releasing.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lazily built cache for the setCardInputListener callback, which marshals one object
		/// argument.
		/// </summary>
		static Delegate cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_;
#pragma warning disable 0169
		static Delegate GetSetCardInputListener_Lcom_stripe_android_view_CardInputListener_Handler ()
		{
			if (cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ == null)
				cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardInputListener_Lcom_stripe_android_view_CardInputListener_);
			return cb_setCardInputListener_Lcom_stripe_android_view_CardInputListener_;
		}

		/// <summary>
		/// Turns the Java listener handle into its managed wrapper without owning the reference,
		/// then calls the virtual setter.
		/// </summary>
		static void n_SetCardInputListener_Lcom_stripe_android_view_CardInputListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Stripe.Android.View.ICardInputListener listener = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.ICardInputListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetCardInputListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setCardInputListener' and count(parameter)=1 and parameter[1][@type='com.stripe.android.view.CardInputListener']]"
		[Register ("setCardInputListener", "(Lcom/stripe/android/view/CardInputListener;)V", "GetSetCardInputListener_Lcom_stripe_android_view_CardInputListener_Handler")]
		public virtual unsafe void SetCardInputListener (global::Com.Stripe.Android.View.ICardInputListener listener)
		{
			const string __id = "setCardInputListener.(Lcom/stripe/android/view/CardInputListener;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null listener is sent as a null JNI reference. The event remove accessors below
			// rely on this to detach their implementor.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			try {
				// The events below register their implementor through this same Java setter, so a
				// direct call and the event subscriptions all go to one Java listener slot.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Lazily built cache for the setCardNumber callback.
		/// </summary>
		static Delegate cb_setCardNumber_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCardNumber_Ljava_lang_String_Handler ()
		{
			if (cb_setCardNumber_Ljava_lang_String_ == null)
				cb_setCardNumber_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardNumber_Ljava_lang_String_);
			return cb_setCardNumber_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setCardNumber on a managed subclass. The Java string is copied into
		/// a managed string without taking over the caller's reference, so that reference stays
		/// valid.
		/// </summary>
		static void n_SetCardNumber_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardNumber)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cardNumber = JNIEnv.GetString (native_cardNumber, JniHandleOwnership.DoNotTransfer);
			__this.SetCardNumber (cardNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setCardNumber' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCardNumber", "(Ljava/lang/String;)V", "GetSetCardNumber_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCardNumber (string cardNumber)
		{
			const string __id = "setCardNumber.(Ljava/lang/String;)V";
			// Creates a JNI local reference holding the card number, which must be released once
			// the call returns.
			IntPtr native_cardNumber = JNIEnv.NewString (cardNumber);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_cardNumber);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting in finally releases the local reference even when the Java method
				// throws, so repeated calls do not fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_cardNumber);
			}
		}

		/// <summary>
		/// Lazily built cache for the card-number watcher callback.
		/// </summary>
		static Delegate cb_setCardNumberTextWatcher_Landroid_text_TextWatcher_;
#pragma warning disable 0169
		static Delegate GetSetCardNumberTextWatcher_Landroid_text_TextWatcher_Handler ()
		{
			if (cb_setCardNumberTextWatcher_Landroid_text_TextWatcher_ == null)
				cb_setCardNumberTextWatcher_Landroid_text_TextWatcher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCardNumberTextWatcher_Landroid_text_TextWatcher_);
			return cb_setCardNumberTextWatcher_Landroid_text_TextWatcher_;
		}

		/// <summary>
		/// Wraps the incoming watcher handle without owning it, then calls the virtual setter.
		/// </summary>
		static void n_SetCardNumberTextWatcher_Landroid_text_TextWatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardNumberTextWatcher)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ITextWatcher cardNumberTextWatcher = global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (native_cardNumberTextWatcher, JniHandleOwnership.DoNotTransfer);
			__this.SetCardNumberTextWatcher (cardNumberTextWatcher);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setCardNumberTextWatcher' and count(parameter)=1 and parameter[1][@type='android.text.TextWatcher']]"
		[Register ("setCardNumberTextWatcher", "(Landroid/text/TextWatcher;)V", "GetSetCardNumberTextWatcher_Landroid_text_TextWatcher_Handler")]
		public virtual unsafe void SetCardNumberTextWatcher (global::Android.Text.ITextWatcher cardNumberTextWatcher)
		{
			const string __id = "setCardNumberTextWatcher.(Landroid/text/TextWatcher;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The watcher's existing handle is passed directly, so no new reference is created and
			// nothing needs releasing in finally.
			__args [0] = new JniArgumentValue ((cardNumberTextWatcher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardNumberTextWatcher).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Lazily built cache for the setCvcCode callback.
		/// </summary>
		static Delegate cb_setCvcCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCvcCode_Ljava_lang_String_Handler ()
		{
			if (cb_setCvcCode_Ljava_lang_String_ == null)
				cb_setCvcCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCvcCode_Ljava_lang_String_);
			return cb_setCvcCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string without owning its reference, then calls the virtual SetCvcCode.
		/// </summary>
		static void n_SetCvcCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cvcCode)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string cvcCode = JNIEnv.GetString (native_cvcCode, JniHandleOwnership.DoNotTransfer);
			__this.SetCvcCode (cvcCode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setCvcCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCvcCode", "(Ljava/lang/String;)V", "GetSetCvcCode_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCvcCode (string cvcCode)
		{
			const string __id = "setCvcCode.(Ljava/lang/String;)V";
			// Creates a local reference for the CVC string; the finally block below deletes it.
			IntPtr native_cvcCode = JNIEnv.NewString (cvcCode);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_cvcCode);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the reference whether or not Java throws, just as SetCardNumber does.
				JNIEnv.DeleteLocalRef (native_cvcCode);
			}
		}

		/// <summary>
		/// Lazily built cache for the CVC watcher callback.
		/// </summary>
		static Delegate cb_setCvcNumberTextWatcher_Landroid_text_TextWatcher_;
#pragma warning disable 0169
		static Delegate GetSetCvcNumberTextWatcher_Landroid_text_TextWatcher_Handler ()
		{
			if (cb_setCvcNumberTextWatcher_Landroid_text_TextWatcher_ == null)
				cb_setCvcNumberTextWatcher_Landroid_text_TextWatcher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCvcNumberTextWatcher_Landroid_text_TextWatcher_);
			return cb_setCvcNumberTextWatcher_Landroid_text_TextWatcher_;
		}

		/// <summary>
		/// Wraps the watcher handle without ownership and forwards it to the virtual setter.
		/// </summary>
		static void n_SetCvcNumberTextWatcher_Landroid_text_TextWatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cvcNumberTextWatcher)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ITextWatcher cvcNumberTextWatcher = global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (native_cvcNumberTextWatcher, JniHandleOwnership.DoNotTransfer);
			__this.SetCvcNumberTextWatcher (cvcNumberTextWatcher);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setCvcNumberTextWatcher' and count(parameter)=1 and parameter[1][@type='android.text.TextWatcher']]"
		[Register ("setCvcNumberTextWatcher", "(Landroid/text/TextWatcher;)V", "GetSetCvcNumberTextWatcher_Landroid_text_TextWatcher_Handler")]
		public virtual unsafe void SetCvcNumberTextWatcher (global::Android.Text.ITextWatcher cvcNumberTextWatcher)
		{
			const string __id = "setCvcNumberTextWatcher.(Landroid/text/TextWatcher;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Passes the existing handle, or a null reference when the watcher is null, so no
			// cleanup is needed.
			__args [0] = new JniArgumentValue ((cvcNumberTextWatcher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cvcNumberTextWatcher).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the two-int callback. The _JniMarshal_PPII_V delegate type must match the
		/// (II)V signature, or the native call would misread its arguments.
		/// </summary>
		static Delegate cb_setExpiryDate_II;
#pragma warning disable 0169
		static Delegate GetSetExpiryDate_IIHandler ()
		{
			if (cb_setExpiryDate_II == null)
				cb_setExpiryDate_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetExpiryDate_II);
			return cb_setExpiryDate_II;
		}

		/// <summary>
		/// Java supplies month and year as raw ints, which are forwarded to the virtual
		/// SetExpiryDate unchanged.
		/// </summary>
		static void n_SetExpiryDate_II (IntPtr jnienv, IntPtr native__this, int month, int year)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetExpiryDate (month, year);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setExpiryDate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setExpiryDate", "(II)V", "GetSetExpiryDate_IIHandler")]
		public virtual unsafe void SetExpiryDate (int month, int year)
		{
			const string __id = "setExpiryDate.(II)V";
			// Both values go to Java as plain ints with no range check here. For example,
			// SetExpiryDate(13, 5) sends 13 and 5 exactly as given.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new JniArgumentValue (month);
			__args [1] = new JniArgumentValue (year);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Lazily built cache for the expiry-date watcher callback.
		/// </summary>
		static Delegate cb_setExpiryDateTextWatcher_Landroid_text_TextWatcher_;
#pragma warning disable 0169
		static Delegate GetSetExpiryDateTextWatcher_Landroid_text_TextWatcher_Handler ()
		{
			if (cb_setExpiryDateTextWatcher_Landroid_text_TextWatcher_ == null)
				cb_setExpiryDateTextWatcher_Landroid_text_TextWatcher_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExpiryDateTextWatcher_Landroid_text_TextWatcher_);
			return cb_setExpiryDateTextWatcher_Landroid_text_TextWatcher_;
		}

		/// <summary>
		/// Wraps the watcher handle without ownership and calls the virtual setter.
		/// </summary>
		static void n_SetExpiryDateTextWatcher_Landroid_text_TextWatcher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_expiryDateTextWatcher)
		{
			global::Com.Stripe.Android.View.CardInputWidget __this = global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.View.CardInputWidget> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ITextWatcher expiryDateTextWatcher = global::Java.Lang.Object.GetObject<global::Android.Text.ITextWatcher> (native_expiryDateTextWatcher, JniHandleOwnership.DoNotTransfer);
			__this.SetExpiryDateTextWatcher (expiryDateTextWatcher);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.view']/class[@name='CardInputWidget']/method[@name='setExpiryDateTextWatcher' and count(parameter)=1 and parameter[1][@type='android.text.TextWatcher']]"
		[Register ("setExpiryDateTextWatcher", "(Landroid/text/TextWatcher;)V", "GetSetExpiryDateTextWatcher_Landroid_text_TextWatcher_Handler")]
		public virtual unsafe void SetExpiryDateTextWatcher (global::Android.Text.ITextWatcher expiryDateTextWatcher)
		{
			const string __id = "setExpiryDateTextWatcher.(Landroid/text/TextWatcher;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Passes the existing handle, or null when there is no watcher, so the finally block
			// has nothing to release.
			__args [0] = new JniArgumentValue ((expiryDateTextWatcher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) expiryDateTextWatcher).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Weak link to the one listener implementor that all five events share. Because the link
		/// is weak, it does not keep the implementor alive on the managed side, and when the
		/// implementor is gone the next subscription builds and registers a new one.
		/// </summary>
		WeakReference weak_implementor_SetCardInputListener;

		/// <summary>
		/// The first subscription to any of the five events creates the implementor and registers
		/// it through SetCardInputListener. Each handler is then appended to that implementor's
		/// card-complete delegate, and later subscriptions to any event reuse the same implementor.
		/// </summary>
		public event global::System.EventHandler CardComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnCardCompleteHandler += value);
			}
			// Removes the handler from the shared implementor. Once __IsEmpty reports that no
			// handlers remain for any event, the Java listener is cleared by passing null to
			// SetCardInputListener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnCardCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor and weak link with CardComplete, so subscribing here registers
		/// the Java listener only when no implementor is already live.
		/// </summary>
		public event global::System.EventHandler CvcComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnCvcCompleteHandler += value);
			}
			// The Java listener is cleared only after this and every other event has lost its last
			// handler.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnCvcCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same shared implementor, adding to its expiration-complete delegate.
		/// </summary>
		public event global::System.EventHandler ExpirationComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnExpirationCompleteHandler += value);
			}
			// Unsubscribing follows the same __IsEmpty rule as the other events before the
			// listener is set to null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnExpirationCompleteHandler -= value);
			}
		}

		/// <summary>
		/// The only event with typed arguments, FocusChangeEventArgs. It still uses the shared
		/// implementor, so subscribing to it alone is enough to register the Java listener.
		/// </summary>
		public event global::System.EventHandler<global::Com.Stripe.Android.View.FocusChangeEventArgs> FocusChange {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnFocusChangeHandler += value);
			}
			// Removes the focus handler; the Java listener stays attached while any other event
			// still has handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnFocusChangeHandler -= value);
			}
		}

		/// <summary>
		/// Uses the same shared implementor, adding to its postal-code-complete delegate.
		/// </summary>
		public event global::System.EventHandler PostalCodeComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						__CreateICardInputListenerImplementor,
						SetCardInputListener,
						__h => __h.OnPostalCodeCompleteHandler += value);
			}
			// Follows the same removal rule as the other four events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Stripe.Android.View.ICardInputListener, global::Com.Stripe.Android.View.ICardInputListenerImplementor> (
						ref weak_implementor_SetCardInputListener,
						global::Com.Stripe.Android.View.ICardInputListenerImplementor.__IsEmpty,
						__v => SetCardInputListener (null),
						__h => __h.OnPostalCodeCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Factory that AddEventHandler calls only when no live implementor exists. It passes this
		/// widget to the implementor's constructor.
		/// </summary>
		ICardInputListenerImplementor __CreateICardInputListenerImplementor ()
		{
			return new ICardInputListenerImplementor (this);
		}

		#pragma warning restore 0169
	}
}
#pragma warning restore 1591
