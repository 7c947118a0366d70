/*
 * Contract for profile operations: device details, saved cards for the client or a passenger, the
 * profile and passengers, requesting and completing a password reset, starting a setup intent and
 * saving a payment method.
 */
using DashboardModels;
using Driven.Service;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public interface IProfile
    {
        Task<bool> UpdateDeviceDetails(IAuth authService, ClientDeviceDetails clientDevice);

        Task<bool> SaveCard(IAuth authService, CardSave cardSave);

        Task<bool> SavePassengerCard(IAuth authService, CardSave cardSave, int passengerId);

        Task<ClientProfile> GetProfile(IAuth authService);

        Task<List<ClientPassenger>> GetPassengers(IAuth authService);

        Task<bool> PasswordReset(IAuth authService, string emailAddress);

        Task<bool> ResetPassword(Driven.Service.IAuth authService, DashboardModels.Profile.PasswordResetRequest passwordResetRequest);

        Task<SetupIntentResponse> StartSetupIntent(Driven.Service.IAuth authService, StartSetupIntentOptions options);

        Task<bool> SavePaymentMethod(Driven.Service.IAuth authService, SavePaymentMethodRequest paymentMethodRequest);
    }
}
