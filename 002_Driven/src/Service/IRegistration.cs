using DashboardModels;
using System.Threading.Tasks;

namespace Driven.Service
{
    /// <summary>
    /// Guest registration runs in order: GuestStart, GuestVerifySms, then GuestComplete.
    /// </summary>
    public interface IRegistration
    {
        Task<Registration.Response> GuestStart(Registration.GuestStart guestStart);

        Task<Registration.Response> GuestVerifySms(Registration.GuestVerifySms guestVerifySms);

        Task<Registration.Response> GuestComplete(Registration.GuestComplete guestComplete);

        /// <summary>
        /// Corporate registration verifies the account before CorporateComplete.
        /// </summary>
        Task<Registration.CorporateVerifyResponse> CorporateVerifyAccount(Registration.CorporateVerifyAccount corporateVerifyAccount);

        Task<Registration.Response> CorporateComplete(Registration.CorporateComplete corporateComplete);
    }
}
