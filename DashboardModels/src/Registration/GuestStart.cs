/*
 * Starts guest registration with the guest's phone number.
 */
namespace DashboardModels.Registration
{
    public class GuestStart
    {
        public string PhoneNumber
        {
            get;
            set;
        }
    }
}
