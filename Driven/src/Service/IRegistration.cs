/*
 * Registration contract for two account kinds. Guest registration is split into start, SMS
 * verification and completion calls that all return the shared Response type. Corporate
 * registration has an account verification call with its own response type, followed by a
 * completion call that returns the shared Response.
 */
using DashboardModels;
using System.Threading.Tasks;

namespace Driven.Service
{
    public interface IRegistration
    {
        Task<DashboardModels.Registration.Response> GuestStart(DashboardModels.Registration.GuestStart guestStart);

        Task<DashboardModels.Registration.Response> GuestVerifySms(DashboardModels.Registration.GuestVerifySms guestVerifySms);

        Task<DashboardModels.Registration.Response> GuestComplete(DashboardModels.Registration.GuestComplete guestComplete);

        Task<DashboardModels.Registration.CorporateVerifyResponse> CorporateVerifyAccount(DashboardModels.Registration.CorporateVerifyAccount corporateVerifyAccount);

        Task<DashboardModels.Registration.Response> CorporateComplete(DashboardModels.Registration.CorporateComplete corporateComplete);
    }
}
