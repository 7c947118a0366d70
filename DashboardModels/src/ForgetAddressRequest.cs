/*
 * Identifies the address book entry to remove for a client.
 */
namespace DashboardModels
{
    public class ForgetAddressRequest
    {
        public int AddressBookEntryId { get; set; }
        public int ClientId { get; set; }
    }
}
