using DashboardModels;

namespace Driven.Models
{
    public enum YesNo
    {
        No = 0,
        Yes = 1
    }

    /// <summary>
    /// Payment options (PaymentOptionLookup values) for which the booking may be made personal.
    /// </summary>
    public enum PaymentOptions
    {
        RequiresSundryNoNumber = PaymentOptionLookup.BookersPersonalCard,
        RequiresSundryWithNumber = PaymentOptionLookup.PassengersPersonalCard
    }

    /// <summary>
    /// Zero-based: BillingReference.Level 1 is Level1.
    /// </summary>
    public enum BillingReferenceLevels
    {
        Level1 = 0,
        Level2,
        Level3,
        Level4,
        Level5,
        Level6
    }
}
