/*
 * Forwards guest and corporate registration requests to the registration API client. Each call
 * passes the shared auth service and returns the API response unchanged. No state is kept between
 * calls, so any order between the steps is left to the caller and the server.
 */
namespace Driven.Service
{
    using DashboardModels.Registration;
    using Driven.ApiClient;
    using global::Driven.ApiClient;
    using System.Threading.Tasks;

    /// <summary>
    /// Holds only the API client and the auth service that the constructor receives; nothing here
    /// is cached.
    /// </summary>
    public class Registration : IRegistration
    {
        private global::Driven.ApiClient.IRegistration apiClient;
        private IAuth authService;

        public Registration(IAuth authService, global::Driven.ApiClient.IRegistration client)
        {
            this.apiClient = client;
            this.authService = authService;
        }

        /// <summary>
        /// These methods have no try block, so any exception from the API client reaches the
        /// caller, unlike the logging wrappers in the profile service.
        /// </summary>
        public async Task<Response> GuestStart(GuestStart guestStart)
        {
            return await this.apiClient.GuestStart(this.authService, guestStart);
        }

        public async Task<Response> GuestVerifySms(GuestVerifySms guestVerifySms)
        {
            return await this.apiClient.GuestVerifySms(this.authService, guestVerifySms);
        }

        public async Task<Response> GuestComplete(GuestComplete guestComplete)
        {
            return await this.apiClient.GuestComplete(this.authService, guestComplete);
        }

        public async Task<CorporateVerifyResponse> CorporateVerifyAccount(CorporateVerifyAccount corporateVerifyAccount)
        {
            return await this.apiClient.CorporateVerifyAccount(this.authService, corporateVerifyAccount);
        }

        public async Task<Response> CorporateComplete(CorporateComplete corporateComplete)
        {
            return await this.apiClient.CorporateComplete(this.authService, corporateComplete);
        }
    }
}
