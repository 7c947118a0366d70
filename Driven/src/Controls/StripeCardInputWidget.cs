using System;
using DashboardModels;
using Xamarin.Forms;

namespace Driven.Controls
{
    /// <summary>
    /// Forms side of the payment provider's card entry widget. The platform renderer draws the
    /// widget, handles StripeTokenRequested / PaymentMethodIdRequested and answers through
    /// SendTokenAcquired / SendPaymentMethodIdAcquired. With no renderer listening, a request is
    /// answered at once as a failure, since no card can be read.
    /// </summary>
    public class StripeCardInputWidget : View
    {
        public class TokenAcquiredEventArgs : EventArgs
        {
            /// <summary>
            /// Null when the card entered was not valid.
            /// </summary>
            public CardSave CardSave { get; }

            public TokenAcquiredEventArgs(CardSave cardSave)
            {
                CardSave = cardSave;
            }
        }

        public class PaymentMethodIdAcquiredEventArgs : EventArgs
        {
            public Result Result { get; }
            public SavePaymentMethodRequest SavePaymentMethodRequest { get; }

            public PaymentMethodIdAcquiredEventArgs(Result result, SavePaymentMethodRequest savePaymentMethodRequest)
            {
                Result = result;
                SavePaymentMethodRequest = savePaymentMethodRequest;
            }
        }

        public event EventHandler<TokenAcquiredEventArgs> TokenAcquired;
        public event EventHandler<PaymentMethodIdAcquiredEventArgs> PaymentMethodIdAcquired;

        public event EventHandler StripeTokenRequested;
        /// <summary>
        /// The argument is the setup intent's client secret.
        /// </summary>
        public event EventHandler<string> PaymentMethodIdRequested;

        public void RequestStripeToken()
        {
            if (StripeTokenRequested == null)
            {
                SendTokenAcquired(null);
                return;
            }
            StripeTokenRequested(this, EventArgs.Empty);
        }

        public void RequestPaymentMethodId(string clientSecret)
        {
            if (PaymentMethodIdRequested == null)
            {
                SendPaymentMethodIdAcquired(Result.Failed, null);
                return;
            }
            PaymentMethodIdRequested(this, clientSecret);
        }

        public void SendTokenAcquired(CardSave cardSave)
        {
            TokenAcquired?.Invoke(this, new TokenAcquiredEventArgs(cardSave));
        }

        public void SendPaymentMethodIdAcquired(Result result, SavePaymentMethodRequest savePaymentMethodRequest)
        {
            PaymentMethodIdAcquired?.Invoke(this, new PaymentMethodIdAcquiredEventArgs(result, savePaymentMethodRequest));
        }
    }
}
