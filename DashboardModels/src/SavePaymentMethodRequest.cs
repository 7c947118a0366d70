using System;

namespace DashboardModels
{
    /// <summary>
    /// The card summary fields travel beside PaymentMethodId. Nothing here checks that they match
    /// that payment method.
    /// </summary>
    public class SavePaymentMethodRequest
    {
        public bool Test { get; set; }

        public string PaymentMethodId { get; set; }

        public int PassengerId { get; set; }

        public int CardSlot { get; set; }

        //metadata how we summarize the card being used: this is the masked 4 digit type string shown by Stripe.
        public string CardLast4Digits { get; set; }

        //card expiry date
        public DateTime Expiry { get; set; }
        
        //name on card
        public string NameOnCard { get; set; }

        //card type
        public CardType Type { get; set; }

        public Boolean CvcCheck { get; set; }
    }
}
