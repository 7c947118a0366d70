/*
 * Gets AuthResponse objects from the "token" controller: Auth posts the login request, while
 * Refresh and Guest are GETs. All three set isLoginAttempt to true.
 */
using DashboardModels;
using Driven.Service;
using System;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public class Token : IToken
    {
        IApiCallHandler apiCallHandler;

        public Token(IApiCallHandler apiCallHandler)
        {
            this.apiCallHandler = apiCallHandler;
        }

        public async Task<AuthResponse> Auth(AuthRequest authRequest, IAuth authService)
        {
            // null here means no extra parameters.
            return await this.apiCallHandler.Post<AuthResponse>(authService, "token", "auth", authRequest, null, true);
        }

        public async Task<AuthResponse> Refresh(IAuth authService)
        {
            // The only call here that passes useAuthToken as true. HttpClientWrapper.DoGet uses
            // that flag to send the Auth token instead of the Refresh token.
            return await this.apiCallHandler.Get<AuthResponse>(authService, "token", "refresh", null, true, true);
        }

        public async Task<AuthResponse> Guest(IAuth authService)
        {
            return await this.apiCallHandler.Get<AuthResponse>(authService, "token", "guest", null, true);
        }
    }
}
