/*
 * Posts a VersionCheckRequest to the "version" controller's "check" action through the injected
 * IApiCallHandler and returns the deserialised VersionCheckResponse.
 */
using DashboardModels;
using Driven.Service;
using System;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public class Version : IVersion
    {
        IApiCallHandler apiCallHandler;

        public Version(IApiCallHandler apiCallHandler)
        {
            this.apiCallHandler = apiCallHandler;
        }

        public async Task<VersionCheckResponse> Check(Driven.Service.IAuth authService, VersionCheckRequest versionCheckRequest)
        {
            // Uses the default isLoginAttempt of false.
            return await this.apiCallHandler.Post<VersionCheckResponse>(authService, "version", "check", versionCheckRequest);
        }
    }
}
