/*
 * Plain settable properties that carry a guid, first and second name, mobile phone number and
 * password, with no behaviour.
 */
namespace DashboardModels.Registration
{
    public class CorporateComplete
    {
        public string Guid { get; set; }
        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string MobilePhoneNumber { get; set; }
        public string Password { get; set; }
    }
}
