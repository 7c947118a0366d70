/*
 * Identifies where an address search result came from, using fixed codes 0 to 3.
 */
namespace Driven.Models
{
    public enum AddressSearchResultSource
    {
        Google = 0,
        PCA = 1,
        ClientSideAddressBookEntry = 2,
        ClientSideAirport = 3
    }
}
