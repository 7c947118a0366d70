/*
 * The renderer follows the control's two request events, moving its handlers from the old element
 * to the new one. The native widget is created on first use through Widget. Each handler answers
 * the control once, even after an exception: the setup-intent path sends a result and a
 * SavePaymentMethodRequest, and the token path sends a CardSave. Both paths fill the expiry and
 * card type from the same two helpers.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Com.Stripe.Android;
using Com.Stripe.Android.Model;
using Com.Stripe.Android.View;
using DashboardModels;
using Driven.Controls;
using Driven.Service;
using Xamarin.Forms.Platform.Android;

namespace Driven.Droid.CustomRenderers
{
    /// <summary>
    /// Hosts the payment SDK's card widget and answers the control's requests: the card is read
    /// from the widget, the SDK's network call runs off the main thread, and an SDK failure is
    /// logged and answered as a failure.
    /// </summary>
    public class StripeCardInputWidgetRenderer : ViewRenderer<StripeCardInputWidget, CardMultilineWidget>
    {
        public StripeCardInputWidgetRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<StripeCardInputWidget> e)
        {
            base.OnElementChanged(e);

            // Detaching here stops a replaced control from still calling this renderer.
            if (e.OldElement != null)
            {
                e.OldElement.PaymentMethodIdRequested -= OnPaymentMethodIdRequested;
                e.OldElement.StripeTokenRequested -= OnStripeTokenRequested;
            }

            if (e.NewElement != null)
            {
                e.NewElement.PaymentMethodIdRequested += OnPaymentMethodIdRequested;
                e.NewElement.StripeTokenRequested += OnStripeTokenRequested;
                try
                {
                    // Reading Widget creates the native control now, so the card entry appears
                    // with the element.
                    _ = Widget;
                }
                catch (NotSupportedException ex)
                {
                    // No SDK to draw the card entry; each request tries again and fails there.
                    Logger.AddException(ex);
                }
            }
        }

        private CardMultilineWidget Widget
        {
            get
            {
                // The widget is created only once, and later reads return the same Control.
                if (Control == null)
                {
                    SetNativeControl(new CardMultilineWidget(Context));
                }
                return Control;
            }
        }

        /// <summary>
        /// Result starts as Failed with a null request, so any exception below is sent back as
        /// Failed.
        /// </summary>
        private async void OnPaymentMethodIdRequested(object sender, string clientSecret)
        {
            var element = (StripeCardInputWidget)sender;
            var result = Result.Failed;
            SavePaymentMethodRequest request = null;
            try
            {
                // Both are null while the card entered is incomplete or not valid.
                var card = Widget.Card;
                var paymentMethodCard = Widget.PaymentMethodCard;
                if (card == null || paymentMethodCard == null)
                {
                    // An incomplete card is answered as NotValid with no request, and the SDK is
                    // never called.
                    result = Result.NotValid;
                }
                else
                {
                    // The client secret comes from the control's request and ties the confirmation
                    // to its setup intent.
                    var confirmParams = ConfirmSetupIntentParams.Create(PaymentMethodCreateParams.Create(paymentMethodCard, Widget.PaymentMethodBillingDetails), clientSecret);
                    var stripe = new Stripe(Context, ApiConfiguration.StripePublishableKey);
                    // Task.Run moves the SDK's blocking network call off the main thread.
                    var setupIntent = await Task.Run(() => stripe.ConfirmSetupIntentSynchronous(confirmParams));
                    // Any status other than Succeeded is treated as a failed authentication.
                    if (StripeIntentStatus.Succeeded.Equals(setupIntent.Status))
                    {
                        result = Result.Success;
                        request = new SavePaymentMethodRequest { PaymentMethodId = setupIntent.PaymentMethodId, CardLast4Digits = card.Last4, Expiry = Expiry(card), Type = CardTypeOf(card) };
                    }
                    else
                    {
                        // Declined, or the bank asks for an authentication this screen does not show.
                        result = Result.FailedAuthentication;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
            }
            // Reached on every path, so the control always gets an answer.
            element.SendPaymentMethodIdAcquired(result, request);
        }

        /// <summary>
        /// A missing card and a failed SDK call both send a null CardSave, so the control cannot
        /// tell them apart.
        /// </summary>
        private async void OnStripeTokenRequested(object sender, EventArgs e)
        {
            var element = (StripeCardInputWidget)sender;
            CardSave cardSave = null;
            try
            {
                var card = Widget.Card;
                if (card != null)
                {
                    var stripe = new Stripe(Context, ApiConfiguration.StripePublishableKey);
                    var token = await Task.Run(() => stripe.CreateTokenSynchronous(card));
                    // The CardSave takes the token's id along with the card's last four digits,
                    // expiry and type.
                    cardSave = new CardSave { StripeToken = token.Id, CardLast4Digits = card.Last4, Expiry = Expiry(card), Type = CardTypeOf(card) };
                }
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
            }
            element.SendTokenAcquired(cardSave);
        }

        // The last day of the expiry month.
        private static DateTime Expiry(Card card)
        {
            // For month 12, the first of the next January minus one day gives the 31st of that
            // December. For month 2 in a leap year it gives the 29th.
            return new DateTime(card.ExpYear.IntValue(), card.ExpMonth.IntValue(), 1).AddMonths(1).AddDays(-1);
        }

        private static CardType CardTypeOf(Card card)
        {
            // The match is on the SDK's exact brand text. Any other brand, and also null, maps to
            // Unknown.
            switch (card.Brand)
            {
                case "Visa": return CardType.Visa;
                case "MasterCard": return CardType.MasterCard;
                case "American Express": return CardType.AmericanExpress;
                case "Diners Club": return CardType.DinersClub;
                case "Discover": return CardType.Discover;
                case "JCB": return CardType.JCB;
                default: return CardType.Unknown;
            }
        }
    }
}
