/*
 * Same shape as CorporateComplete, with an email in place of the mobile phone number.
 */
namespace DashboardModels.Registration
{
    public class GuestComplete
    {
        public string Guid { get; set; }
        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
