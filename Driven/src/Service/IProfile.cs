/*
 * Profile service for the client profile and its passengers. Cached copies are read synchronously,
 * while the async getters can refresh the cache when asked. Two settable dirty flags mark those
 * caches. It also saves cards with a token for the client or for a given passenger, handles
 * password reset requests and the reset itself, starts setup intents, saves payment methods,
 * updates device details, and deletes the cache.
 */
using DashboardModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.Service
{

    public interface IProfile
    {
		bool ClientProfileCacheDirty { get; set; }

		bool PassengerCacheDirty { get; set; }

		Task<bool> UpdateDeviceDetails();

        ClientProfile GetCachedProfile();

        List<ClientPassenger> GetCachedPassengers();

        Task<ClientProfile> GetProfile(bool updateCache = false);

        Task<List<ClientPassenger>> GetPassengers(bool updateCache = false);

        Task<bool> SaveCard(CardSave cardSave, string stripeToken);

		Task<bool> SavePassengerCard(CardSave cardSave, string stripeToken, int passengerId);

        Task<bool> PasswordReset(string emailAddress);

        Task<bool> ResetPassword(System.Guid guid, string email, string newPassword);

		Task<SetupIntentResponse> StartSetupIntent(StartSetupIntentOptions options);

		Task<bool> SavePaymentMethod(SavePaymentMethodRequest paymentMethodRequest);

        void DeleteCache();
    }

}
