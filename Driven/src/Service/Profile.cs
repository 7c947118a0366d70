/*
 * Wraps the profile API client with a two-level cache, an in-memory copy backed by cache storage,
 * for the client profile and the passenger list. The constructor reloads stored entries, so
 * GetProfile and GetPassengers can answer without a network call until a caller forces a refresh
 * or sets a dirty flag. A refresh fetches from the API, writes the result to storage and replaces
 * the in-memory copy. DeleteCache clears both levels. The remaining methods forward to the API
 * client with the shared auth service, and UpdateDeviceDetails builds a device record around an
 * identifier that is stored once and then reused.
 */
namespace Driven.Service
{
    using DashboardModels;
    using Driven.ApiClient;
    using Driven.Models;
    using Driven.Platform;
    using global::Driven.ApiClient;
    using Plugin.DeviceInfo;
    using Plugin.DeviceInfo.Abstractions;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class Profile : IProfile
    {
        /// <summary>
        /// Every API call below passes authService along with this client, so both must be set
        /// before any request is made.
        /// </summary>
        private global::Driven.ApiClient.IProfile profileClient;

        private IAuth authService;

        private ICacheStorage cacheStorage;

        /// <summary>
        /// Null until loaded from storage or fetched, and set back to null by DeleteCache or by a
        /// failed refresh.
        /// </summary>
        private List<ClientPassenger> clientPassengersCache;

        private ClientProfile clientProfileCache;

        /// <summary>
        /// Setting this to true makes the next GetProfile call fetch from the API even when a
        /// cached copy exists; only a successful fetch clears it.
        /// </summary>
        public bool ClientProfileCacheDirty { get; set; }

        public bool PassengerCacheDirty { get; set; }

        public Profile(global::Driven.ApiClient.IProfile client, IAuth authService, ICacheStorage cacheStorage)
        {
            this.authService = authService;
            this.cacheStorage = cacheStorage;
            this.profileClient = client;
            // Runs synchronously during construction, so cached data is available to the getters
            // as soon as the object exists.
            this.LoadCachedData();
        }

        public async Task<bool> UpdateDeviceDetails()
        {
            ISettings settingsReader = DependencyService.Get<ISettings>();

            string uniqueId = string.Empty;
            // The identifier is generated only on the first run and then persisted, so later
            // device updates report the same value.
            if (!settingsReader.CheckIfSettingExists("unique-id"))
            {
                uniqueId = CrossDeviceInfo.Current.GenerateAppId();
                settingsReader.SaveSetting("unique-id", uniqueId);
            }
            else
            {
                uniqueId = settingsReader.GetSetting<string>("unique-id");
            }

            var details = new ClientDeviceDetails
            {
                AppVersion = CrossDeviceInfo.Current.AppVersion,
                OS = CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android ? "D" : "A",
                OSVersion = CrossDeviceInfo.Current.Version,
                OSInfo = CrossDeviceInfo.Current.Model,
                ProductionPush = true,
                PushToken = "",
                UniqueIdentifier = uniqueId
            };

            // Failures are logged and turned into a false result instead of being thrown to the
            // caller.
            try
            {
                await this.profileClient.UpdateDeviceDetails(this.authService, details);
                return true;
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "UpdateDeviceDetails");
            }

            return false;
        }

        private void LoadCachedData()
        {
            // Each key is read on its own, so a corrupt profile entry does not stop the passenger
            // list from loading; a failed read leaves that field null and the next getter call
            // goes to the API.
            if (this.cacheStorage.Exists("clientprofile"))
            {
                try
                {
                    this.clientProfileCache = this.cacheStorage.Get<ClientProfile>("clientprofile");
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "LoadCachedData");
                }
            }

            if (this.cacheStorage.Exists("passengers"))
            {
                try
                {
                    this.clientPassengersCache = this.cacheStorage.Get<List<ClientPassenger>>("passengers");
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "LoadCachedData");
                }
            }
        }

        /// <summary>
        /// The in-memory fields are cleared first, so getters fetch from the API even if a storage
        /// delete then throws.
        /// </summary>
        public void DeleteCache()
        {
            this.clientProfileCache = null;
            this.clientPassengersCache = null;

            if (this.cacheStorage.Exists("clientprofile"))
            {
                this.cacheStorage.Delete("clientprofile");
            }

            if (this.cacheStorage.Exists("passengers"))
            {
                this.cacheStorage.Delete("passengers");
            }
        }

        public async Task<List<ClientPassenger>> GetPassengers(bool updateCache = false)
        {
            // The cached list is returned only if the caller did not force a refresh, a list is
            // loaded and the dirty flag is clear.
            if (!updateCache && this.clientPassengersCache != null && !this.PassengerCacheDirty)
            {
                return this.clientPassengersCache;
            }

            List<ClientPassenger> results = null;
            try
            {
                results = await this.profileClient.GetPassengers(this.authService);
                // The dirty flag is cleared only after a successful fetch; if the call throws it
                // stays set, so the next call tries again.
                this.PassengerCacheDirty = false;
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "GetPassengers");
            }

            // cache the results
            if (results != null)
            {
                try
                {
                    this.cacheStorage.Save("passengers", results);
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "GetPassengers");
                }
            }

            // After a failed fetch, results is null, so the in-memory copy is cleared and null is
            // returned, while the earlier stored entry stays in storage until the next successful
            // save.
            this.clientPassengersCache = results;
            return results;
        }

        public async Task<ClientProfile> GetProfile(bool updateCache = false)
        {
            // Uses the same cache rule as GetPassengers, based on ClientProfileCacheDirty.
            if (!updateCache && this.clientProfileCache != null && !this.ClientProfileCacheDirty)
            {
                return this.clientProfileCache;
            }

            ClientProfile results = null;
            try
            {
                results = await this.profileClient.GetProfile(this.authService);
                Logger.Add("GetProfile: got data from api", LogLevel.Debug, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "GetProfile");

                this.ClientProfileCacheDirty = false;
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "GetProfile");
            }

            // cache the results
            if (results != null)
            {
                Logger.Add("GetProfile: saving data to cache", LogLevel.Debug, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "GetProfile");
                // Unlike the passenger save, this storage write is not inside a try block, so a
                // storage exception reaches the caller and the in-memory copy is not updated.
                this.cacheStorage.Save("clientprofile", results);
            }

            this.clientProfileCache = results;

            Logger.Add("GetProfile: returning results", LogLevel.Debug, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "GetProfile");
            return results;
        }

        public async Task<bool> SaveCard(CardSave cardSave, string stripeToken)
        {
            // Exceptions from the API client reach the caller, while PasswordReset catches them
            // and returns false.
            return await this.profileClient.SaveCard(this.authService, cardSave);
        }

        public async Task<bool> SavePassengerCard(CardSave cardSave, string stripeToken, int passengerId)
        {
            return await this.profileClient.SavePassengerCard(this.authService, cardSave, passengerId);
        }

        public async Task<bool> PasswordReset(string emailAddress)
        {
            bool success = false;
            try
            {
                // Any exception leaves success false, so callers cannot tell a failed request from
                // a negative answer.
                success = await this.profileClient.PasswordReset(this.authService, emailAddress);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error, "C:\\Projects\\MobileApps\\Driven\\Driven\\Driven\\Service\\Profile.cs", "PasswordReset");
            }

            return success;
        }

        public async Task<bool> ResetPassword(Guid guid, string email, string newPassword)
        {
            return await this.profileClient.ResetPassword(this.authService, new DashboardModels.Profile.PasswordResetRequest { Guid = guid, Email = email, NewPassword = newPassword });
        }

        /// <summary>
        /// Returns the in-memory copy without any network call, so callers get null if nothing has
        /// been loaded yet.
        /// </summary>
        public ClientProfile GetCachedProfile()
        {
            return this.clientProfileCache;
        }

        public List<ClientPassenger> GetCachedPassengers()
        {
            return this.clientPassengersCache;
        }

        public async Task<SetupIntentResponse> StartSetupIntent(StartSetupIntentOptions options)
        {
            return await profileClient.StartSetupIntent(this.authService, options);
        }

        public async Task<bool> SavePaymentMethod(SavePaymentMethodRequest paymentMethodRequest)
        {
            return await profileClient.SavePaymentMethod(this.authService, paymentMethodRequest);
        }
    }
}
