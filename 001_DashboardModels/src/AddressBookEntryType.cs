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
        RecentlyUsed
    }
}
