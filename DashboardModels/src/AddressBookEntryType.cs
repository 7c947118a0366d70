namespace DashboardModels
{
    /// <summary>
    /// Values are implicit, 0 to 3, so reordering changes the numbers that get serialized.
    /// </summary>
    public enum AddressBookEntryType
    {
        Client,
        Passenger,
        Company,
        RecentlyUsed,
        // Names the app uses for the same kinds.
        StoredAddress = Client,
        PassengerAddress = Passenger,
        CompanyAddress = Company,
        RecentAddress = RecentlyUsed
    }
}
