/*
 * Bridges Java card-input callbacks to .NET events. The implementor is a Java-visible object that
 * implements ICardInputListener, and each callback invokes the matching handler field with the
 * stored sender. Focus changes carry their string argument in FocusChangeEventArgs, while the
 * other callbacks pass empty EventArgs.
 */
using System;
using Android.Runtime;

namespace Com.Stripe.Android.View {

	public partial class FocusChangeEventArgs : global::System.EventArgs {

		public FocusChangeEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 { get { return p0; } }
	}

	[global::Android.Runtime.Register ("mono/com/stripe/android/view/CardInputListenerImplementor")]
	internal sealed partial class ICardInputListenerImplementor : global::Java.Lang.Object, ICardInputListener {

		object sender;

		public EventHandler OnCardCompleteHandler;
		public EventHandler OnCvcCompleteHandler;
		public EventHandler OnExpirationCompleteHandler;
		public EventHandler<FocusChangeEventArgs> OnFocusChangeHandler;
		public EventHandler OnPostalCodeCompleteHandler;

		/// <summary>
		/// Creates the Java instance with its no-argument constructor and wraps it before the body
		/// runs. Every handler later receives sender as its first argument.
		/// </summary>
		public ICardInputListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/stripe/android/view/CardInputListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnCardComplete ()
		{
			// Copying the field first means a handler removed between the check and the call
			// cannot become a null invocation.
			var __h = OnCardCompleteHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public void OnCvcComplete ()
		{
			var __h = OnCvcCompleteHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public void OnExpirationComplete ()
		{
			var __h = OnExpirationCompleteHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public void OnFocusChange (string p0)
		{
			var __h = OnFocusChangeHandler;
			if (__h != null)
				__h (sender, new FocusChangeEventArgs (p0));
		}

		public void OnPostalCodeComplete ()
		{
			var __h = OnPostalCodeCompleteHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// True only when all five handler fields are null, meaning the listener has nothing left
		/// to forward.
		/// </summary>
		internal static bool __IsEmpty (ICardInputListenerImplementor value)
		{
			return value.OnCardCompleteHandler == null && value.OnCvcCompleteHandler == null && value.OnExpirationCompleteHandler == null
				&& value.OnFocusChangeHandler == null && value.OnPostalCodeCompleteHandler == null;
		}
	}
}
