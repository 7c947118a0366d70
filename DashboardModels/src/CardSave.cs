using System;

namespace DashboardModels
{
    /// <summary>
    /// Carries a Stripe token instead of the card number. It repeats CardSlot, Expiry, NameOnCard
    /// and Type from CardDetails, but is a separate class.
    /// </summary>
    public class CardSave
    {
        public int CardSlot { get; set; }
        //Stripe requires specific formatting for the token number: we therefore leave the card number out, and accept a randomly assigned token number from the official Stripe library
        public string StripeToken { get; set; }

        //The CardId that comes fromthe result of the save to REST.
        public string CardId { get; set; }

        //The last 4 digits of the debit / credit card number: this is saved TO REST but never send back. 
        public string CardLast4Digits { get; set; }

        //Card expiry date.
        public DateTime Expiry { get; set; }

        //Name on the card: free format
        public string NameOnCard { get; set; }

        //Card type, for example VISA
        public CardType Type { get; set; }

        //Is this card able to pass a cvc check?
        public Boolean CvcCheck { get; set; }         
    }
}
