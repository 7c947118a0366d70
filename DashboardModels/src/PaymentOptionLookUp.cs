/*
 * Fixed payment option codes: cards 1500–1507, accounts 1508–1511; the default 0 matches no
 * member.
 */
namespace DashboardModels
{
    public enum PaymentOptionLookup
    {
        BookersBusinessCard = 1500,
        BookersPersonalCard = 1501,
        PassengersBusinessCard = 1502,
        PassengersPersonalCard = 1503,
        PassengersReferencedCard = 1504,
        BookersReferencedCard = 1505,
        SpecifiedPayersBusinessCard = 1506,
        SpecifiedPayersPersonalCard = 1507,
        BookersAccount = 1508,
        PassengersAccount = 1509,
        SpecifiedPayersAccount = 1510,
        ConsolidatedAccount = 1511
    }
}
