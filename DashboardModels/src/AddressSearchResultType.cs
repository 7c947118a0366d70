/*
 * Kinds of address search result: a street address or an airport.
 */
namespace DashboardModels
{
    public enum AddressSearchResultType
    {
        Address,
        Airport
    }
}
