// Stand-in for the Xamarin.Auth package: accounts kept per service in the device's store, here a JSON file in the app's data folder.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Auth
{
    public class Account
    {
        public Account()
            : this(null, null)
        {
        }

        public Account(string username)
            : this(username, null)
        {
        }

        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
        }

        public string Username { get; set; }

        public Dictionary<string, string> Properties { get; set; }
    }

    /// <summary>
    /// This stub puts the accounts of every service into one indented JSON file under DataFolder,
    /// and reads and rewrites the whole file on each change. Xamarin.Auth on Android keeps them in
    /// a keystore in the app's private files instead.
    /// </summary>
    public class AccountStore
    {
        private static readonly object gate = new object();

        // Folder of the store file; a test may point it elsewhere.
        public static string DataFolder { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create) is var folder && folder.Length > 0 ? folder : Path.GetTempPath(),
            "Driven");

        private static string FilePath => Path.Combine(DataFolder, "accounts.json");

        public static AccountStore Create()
        {
            return new AccountStore();
        }

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (gate)
            {
                return Read().TryGetValue(serviceId, out var accounts) ? accounts : new List<Account>();
            }
        }

        public void Save(Account account, string serviceId)
        {
            lock (gate)
            {
                var all = Read();
                if (!all.TryGetValue(serviceId, out var accounts))
                {
                    all[serviceId] = accounts = new List<Account>();
                }
                accounts.RemoveAll(a => a.Username == account.Username);
                accounts.Add(account);
                Write(all);
            }
        }

        public void Delete(Account account, string serviceId)
        {
            lock (gate)
            {
                var all = Read();
                if (all.TryGetValue(serviceId, out var accounts) && accounts.RemoveAll(a => a.Username == account.Username) > 0)
                {
                    Write(all);
                }
            }
        }

        private static Dictionary<string, List<Account>> Read()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, List<Account>>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, List<Account>>()
                : new Dictionary<string, List<Account>>();
        }

        private static void Write(Dictionary<string, List<Account>> all)
        {
            Directory.CreateDirectory(DataFolder);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(all, Formatting.Indented));
        }
    }
}
