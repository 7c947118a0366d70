using System;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android.View {
	/// <summary>
	/// An interface for listeners that want to handle validation or completion events
	/// in a custom <see cref="CardWidget" />. Useful if you are building your own custom
	/// forms that add or remove UI elements: for example, if you added a promo code
	/// input box to your form, you could show or hide the CardNumberEditText if
	/// a card is successfully entered.
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/view/CardInputListener", "", "Com.Stripe.Android.View.ICardInputListenerInvoker")]
	public interface ICardInputListener : IJavaObject {

		/// <summary>
		/// The completion callbacks all have the shape ()V and carry no data. Only the event itself
		/// is reported.
		/// </summary>
		[global::Android.Runtime.Register ("onCardComplete", "()V", "GetOnCardCompleteHandler:Com.Stripe.Android.View.ICardInputListenerInvoker, StripeAndroid")]
		void OnCardComplete ();

		[global::Android.Runtime.Register ("onCvcComplete", "()V", "GetOnCvcCompleteHandler:Com.Stripe.Android.View.ICardInputListenerInvoker, StripeAndroid")]
		void OnCvcComplete ();

		[global::Android.Runtime.Register ("onExpirationComplete", "()V", "GetOnExpirationCompleteHandler:Com.Stripe.Android.View.ICardInputListenerInvoker, StripeAndroid")]
		void OnExpirationComplete ();

		/// <summary>
		/// The StringDef has an empty type and empty field names, so it places no constraint on p0
		/// on the managed side. Any string can arrive here.
		/// </summary>
		[global::Android.Runtime.Register ("onFocusChange", "(Ljava/lang/String;)V", "GetOnFocusChange_Ljava_lang_String_Handler:Com.Stripe.Android.View.ICardInputListenerInvoker, StripeAndroid")]
		void OnFocusChange ([global::Android.Runtime.StringDef (Type = "", Fields = new string [] {"", "", "", ""})] string p0);

		[global::Android.Runtime.Register ("onPostalCodeComplete", "()V", "GetOnPostalCodeCompleteHandler:Com.Stripe.Android.View.ICardInputListenerInvoker, StripeAndroid")]
		void OnPostalCodeComplete ();

	}
}
