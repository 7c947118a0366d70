/*
 * Implements IRegistration by posting each request model to the "registration" controller. Each
 * action is the method name in lowercase, and the reply is deserialised into the typed response.
 * None of these calls passes isLoginAttempt, so each uses the default of false, unlike the Token
 * calls.
 */
using DashboardModels;
using Driven.Service;
using System;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public class Registration : IRegistration
    {
        IApiCallHandler apiCallHandler;

        /// <summary>
        /// The handler is stored as given, and every call in this class goes through it.
        /// </summary>
        public Registration(IApiCallHandler apiCallHandler)
        {
            this.apiCallHandler = apiCallHandler;
        }

        public async Task<DashboardModels.Registration.Response> GuestStart(IAuth authService, DashboardModels.Registration.GuestStart guestStart)
        {
            return await this.apiCallHandler.Post<DashboardModels.Registration.Response>(authService, "registration", "gueststart", guestStart);
        }

        public async Task<DashboardModels.Registration.Response> GuestVerifySms(IAuth authService, DashboardModels.Registration.GuestVerifySms guestVerifySms)
        {
            return await this.apiCallHandler.Post<DashboardModels.Registration.Response>(authService, "registration", "guestverifysms", guestVerifySms);
        }

        public async Task<DashboardModels.Registration.Response> GuestComplete(IAuth authService, DashboardModels.Registration.GuestComplete guestComplete)
        {
            return await this.apiCallHandler.Post<DashboardModels.Registration.Response>(authService, "registration", "guestcomplete", guestComplete);
        }

        /// <summary>
        /// The only call here whose reply is deserialised into CorporateVerifyResponse rather than
        /// Response.
        /// </summary>
        public async Task<DashboardModels.Registration.CorporateVerifyResponse> CorporateVerifyAccount(IAuth authService, DashboardModels.Registration.CorporateVerifyAccount corporateVerifyAccount)
        {
            return await this.apiCallHandler.Post<DashboardModels.Registration.CorporateVerifyResponse>(authService, "registration", "corporateverifyaccount", corporateVerifyAccount);
        }

        public async Task<DashboardModels.Registration.Response> CorporateComplete(IAuth authService, DashboardModels.Registration.CorporateComplete corporateComplete)
        {
            return await this.apiCallHandler.Post<DashboardModels.Registration.Response>(authService, "registration", "corporatecomplete", corporateComplete);
        }
    }
}
