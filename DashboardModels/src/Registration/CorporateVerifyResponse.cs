/*
 * Extends Response with the first name, second name and mobile number found for a verified
 * corporate account.
 */
namespace DashboardModels.Registration
{
    public class CorporateVerifyResponse : Response
    {
        public string FirstName
        {
            get;
            set;

        }

        public string SecondName
        {
            get;
            set;
        }
        public string MobilePhoneNumber
        {
            get;
            set;
        }

    }
}
