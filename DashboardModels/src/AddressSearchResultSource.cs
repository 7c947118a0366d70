namespace DashboardModels
{
    /// <summary>
    /// Values are implicit from 0, so keep new members at the end.
    /// </summary>
    public enum AddressSearchResultSource
    {
        Google,
        PCA,
        ClientSideAddressBookEntry,
        ClientSideAirport,
        // Names the app uses: an address book entry (Data holds the AddressBookEntry) and an
        // airport (Data holds the Airport).
        AddressBook = ClientSideAddressBookEntry,
        Passenger = ClientSideAddressBookEntry,
        AirportSearch = ClientSideAirport,
        Airport = ClientSideAirport
    }
}
