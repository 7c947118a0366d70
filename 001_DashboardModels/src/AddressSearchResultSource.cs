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
        ClientSideAirport
    }
}
