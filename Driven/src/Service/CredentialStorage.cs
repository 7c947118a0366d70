/*
 * Keeps at most one saved login for the service id "Driven" in the account store the platform
 * assigns to AccountStoreRef. Save clears every stored account for that service before adding the
 * new one, so a later lookup finds only the latest login. While no store is set,
 * CheckForStoredLogin returns null, Save only logs a warning and Delete does nothing.
 */
using System.Linq;
using DashboardModels;

namespace Driven.Service
{
    /// <summary>
    /// Keeps one email and password in the platform account store handed in by the platform.
    /// </summary>
    public static class CredentialStorage
    {
        public const string ServiceId = "Driven";

        public static AccountStore AccountStoreRef { get; set; }

        /// <summary>
        /// Returns the stored login, or null when there is none.
        /// </summary>
        public static AuthRequest CheckForStoredLogin()
        {
            // A null store also yields a null account here, so the method returns null.
            Account account = AccountStoreRef?.FindAccountsForService(ServiceId).FirstOrDefault();
            // An account without a "Password" property counts as no stored login.
            if (account == null || !account.Properties.TryGetValue("Password", out string password))
            {
                return null;
            }

            return new AuthRequest { Email = account.Username, Password = password };
        }

        public static void Save(string email, string password)
        {
            if (AccountStoreRef == null)
            {
                Logger.Add("No account store: credentials not saved", Models.LogLevel.Warning);
                return;
            }

            // Removing earlier accounts first keeps a single entry, which FirstOrDefault then
            // returns.
            Delete();
            Account account = new Account(email);
            account.Properties["Password"] = password;
            AccountStoreRef.Save(account, ServiceId);
        }

        public static void Delete()
        {
            if (AccountStoreRef == null)
            {
                return;
            }

            // ToList gathers the accounts before the loop, so deleting does not happen while the
            // store's result is still being enumerated.
            foreach (Account account in AccountStoreRef.FindAccountsForService(ServiceId).ToList())
            {
                AccountStoreRef.Delete(account, ServiceId);
            }
        }
    }
}
