using System;

namespace DashboardModels
{
    /// <summary>
    /// Values are explicit, so the numbers stay the same if members are reordered.
    /// default(CardType) is 0, which is no member.
    /// </summary>
    public enum CardType
    {
        Visa = 400,
        MasterCard = 401,
        AmericanExpress = 402,
        DinersClub = 403,
        Delta = 404,
        Solo = 405,
        Switch = 406,
        Maestro = 407,
        Discover = 408,
        JCB = 409,
        Unknown = 999
    }

    public class CardDetails
    {
        public int CardSlot { get; set; } //example 0/1/2, the order in the array card[1], card[2].
       
        public string NameOnCard { get; set; } 
        public string Detail { get; set; }  // Will be the masked card number, 4 digit short string, or other sensitive card data that we are allowed to pass to requester. 
        /// <summary>
        /// Reads DateTime.MinValue when no expiry was set.
        /// </summary>
        public DateTime Expiry { get; set; }
        public CardType Type { get; set; }
    }
}
