/*
 * Contract met by HttpClientWrapper. Init runs before any request, and SetAuthService and
 * InitialiseAuth set up tokens. Then come GET, PUT, POST and fallback POST calls; those with
 * sendHeaders add no Authorization header unless it is true.
 */
using DashboardModels;
using Driven.Service;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public interface IHttpClient
    {
        event EventHandler ShowConnectionWarning;

        void Init();

        void SetAuthService(IAuth authService);

        Task<bool> InitialiseAuth(bool isLoginAttempt = false);

        void SetAuthHeaders(AuthResponse sessionDetails);

        Task<HttpResponseMessage> DoGet(string url, bool sendHeaders = false, HttpCompletionOption httpCompletionOption = HttpCompletionOption.ResponseContentRead, bool useAuthToken = false);

        Task<HttpResponseMessage> DoPut(string url, string req, bool sendHeaders = false);

        Task<HttpResponseMessage> DoPost(string url, string req, bool sendHeaders = false);

        Task<HttpResponseMessage> DoPostAsRawFormData(string url, string req, bool sendHeaders = false);

        Task<HttpResponseMessage> DoPostFallback(string url, string req);
    }
}
