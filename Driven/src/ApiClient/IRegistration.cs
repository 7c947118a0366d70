/*
 * Contract for the guest sign-up calls (start, SMS verification, completion) and for corporate
 * account verification and completion. Every call returns a model from
 * DashboardModels.Registration.
 */
using Driven.Service;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public interface IRegistration
    {
        Task<DashboardModels.Registration.Response> GuestStart(IAuth authService, DashboardModels.Registration.GuestStart guestStart);

        Task<DashboardModels.Registration.Response> GuestVerifySms(IAuth authService, DashboardModels.Registration.GuestVerifySms guestVerifySms);

        Task<DashboardModels.Registration.Response> GuestComplete(IAuth authService, DashboardModels.Registration.GuestComplete guestComplete);

        Task<DashboardModels.Registration.CorporateVerifyResponse> CorporateVerifyAccount(IAuth authService, DashboardModels.Registration.CorporateVerifyAccount corporateVerifyAccount);

        Task<DashboardModels.Registration.Response> CorporateComplete(IAuth authService, DashboardModels.Registration.CorporateComplete corporateComplete);
    }
}
