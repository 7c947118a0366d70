using Android.Runtime;
using Com.Stripe.Android.Model;
using Com.Stripe.Android.View;
using Java.Interop;

namespace Com.Stripe.Android.View {
	/// <summary>
	/// This widget prompts for all the information necessary for a basic card charge,
	/// which is card number, CVC, and expiry. It is intended as a replacement for <c>CardMultilineWidget</c>
	/// that doesn't necessarily require all card details (notably, discarding postal code),
	/// doesn't include a save option by default, uses <c>TextInputLayout</c> for increased flexibility,
	/// and puts all configuration in XML.
	/// <para>
	/// One downside of <c>CardMultilineWidget</c> is that customizing its appearance required digging
	/// through its contents through findViewById calls. This widget doesn't have that problem -
	/// it looks for the <c>TextInputLayout</c> tags and uses those.
	/// </para>
	/// <para>
	/// A note on default UI treatments: to keep it as simple as possible, and to remove a hard
	/// dependency on Material 2.0, this widget tries to avoid UI decisions. Some frequently-requested
	/// concepts - the floating label that falls down on empty contents, the hardcoded change in
	/// activated color on focus, the persistent show/hide button on the password field - are
	/// things we tried to avoid. We think apps that want to use those things become easier to
	/// write when this customization is possible in XML and we didn't want to remove that
	/// possibility. The default XML file for this widget is the best place to start for easy
	/// modifications - feel free to just call it and make changes if you want this stuff.
	/// </para>
	/// 
	/// </summary>
	[global::Android.Runtime.Register ("com/stripe/android/view/CardWidget", "", "Com.Stripe.Android.View.ICardWidgetInvoker")]
	public interface ICardWidget : IJavaObject {

		/// <summary>
		/// Card is read-only here. The signature names com/stripe/android/model/Card, which is the
		/// type a managed implementation must return.
		/// </summary>
		global::Com.Stripe.Android.Model.Card Card {
			[global::Android.Runtime.Register ("getCard", "()Lcom/stripe/android/model/Card;", "GetGetCardHandler:Com.Stripe.Android.View.ICardWidgetInvoker, StripeAndroid")]
			get;
		}

		/// <summary>
		/// The nested Java type Card$Builder maps to Card.Builder. The '$' must stay in the JNI
		/// signature.
		/// </summary>
		global::Com.Stripe.Android.Model.Card.Builder CardBuilder {
			[global::Android.Runtime.Register ("getCardBuilder", "()Lcom/stripe/android/model/Card$Builder;", "GetGetCardBuilderHandler:Com.Stripe.Android.View.ICardWidgetInvoker, StripeAndroid")]
			get;
		}

	}
}
