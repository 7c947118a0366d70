/*
 * Details given to verify a corporate account: the account number and an email address.
 */
namespace DashboardModels.Registration
{
    public class CorporateVerifyAccount
    {
        /// <summary>
        /// Plain backing fields; the properties read and write them with no checks.
        /// </summary>
        private string accountNumber, email;

        public string AccountNumber
        {
            get { return accountNumber; }
            set { accountNumber = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }
    }
}
