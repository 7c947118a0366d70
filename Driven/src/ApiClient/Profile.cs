/*
 * Implements IProfile by sending each call to the "profile" controller through the injected
 * IApiCallHandler. Methods returning bool use the non-generic Get or Post; the rest deserialise
 * into their model type. None passes isLoginAttempt, so each uses the default of false.
 */
using DashboardModels;
using Driven.Service;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public class Profile : IProfile
    {
        IApiCallHandler apiCallHandler;

        public Profile(IApiCallHandler apiCallHandler)
        {
            this.apiCallHandler = apiCallHandler;
        }

        public async Task<bool> UpdateDeviceDetails(IAuth authService, ClientDeviceDetails clientDevice)
        {
            return await this.apiCallHandler.Post(authService, "profile", "updatedevicedetails", clientDevice);
        }

        public async Task<List<ClientPassenger>> GetPassengers(IAuth authService)
        {
            return await this.apiCallHandler.Get<List<ClientPassenger>>(authService, "profile", "getpassengers");
        }

        public async Task<bool> PasswordReset(IAuth authService, string emailAddress)
        {
            // A GET that sends the email address as the parameter named "id", giving { "id":
            // emailAddress }.
            return await this.apiCallHandler.Get(authService, "profile", "passwordreset", new Dictionary<string, string> { { "id", emailAddress } });
        }

        public async Task<ClientProfile> GetProfile(IAuth authService)
        {
            return await this.apiCallHandler.Get<ClientProfile>(authService, "profile", "getprofile");
        }

        public async Task<bool> SaveCard(IAuth authService, CardSave cardSave)
        {
            return await this.apiCallHandler.Post(authService, "profile", "savecard", cardSave);
        }

        public async Task<bool> SavePassengerCard(IAuth authService, CardSave cardSave, int passengerId)
        {
            // Uses the same "savecard" action as SaveCard; the two differ only by the "id"
            // parameter. For example, passenger 42 gives { "id": "42" }.
            Dictionary<string, string> parameters = new Dictionary<string, string> { { "id", passengerId.ToString() } };
            return await this.apiCallHandler.Post(authService, "profile", "savecard", cardSave, parameters);
        }

        public async Task<bool> ResetPassword(Driven.Service.IAuth authService, DashboardModels.Profile.PasswordResetRequest passwordResetRequest)
        {
            return await this.apiCallHandler.Post(authService, "profile", "resetpassword", passwordResetRequest);
        }

        public async Task<SetupIntentResponse> StartSetupIntent(IAuth authService, StartSetupIntentOptions options)
        {
            // The action string "requeststartupintent" is sent exactly as written, so it must
            // match the server's route.
            return await this.apiCallHandler.Post<SetupIntentResponse>(authService, "profile", "requeststartupintent", options);
		}

		public async Task<bool> SavePaymentMethod(IAuth authService, SavePaymentMethodRequest paymentMethodRequest)
        {
            return await this.apiCallHandler.Post(authService, "profile", "savepaymentmethod", paymentMethodRequest);
        }
    }
}
