/*
 * Contract for calling a server action by controller and action name, with optional parameters.
 * Calls either deserialise into T, return a bool, or return a stream. SetHttpClient supplies the
 * IHttpClient that the handler sends through.
 */
using Driven.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public interface IApiCallHandler
    {
        void SetHttpClient(IHttpClient httpClient);

        /// <summary>
        /// Token.Refresh sets both isLoginAttempt and useAuthToken to true; Token.Guest sets only
        /// isLoginAttempt.
        /// </summary>
        Task<T> Get<T>(IAuth authService, string controller, string action, Dictionary<string, string> parameters = null, bool isLoginAttempt = false, bool useAuthToken = false);

        Task<bool> Get(IAuth authService, string controller, string action, Dictionary<string, string> parameters = null, bool isLoginAttempt = false, bool useAuthToken = false);

        Task<Tuple<long?, Stream>> GetStream(IAuth authService, string controller, string action, Dictionary<string, string> parameters = null, bool isLoginAttempt = false);

        Task<T> Post<T>(IAuth authService, string controller, string action, object postData, Dictionary<string, string> parameters = null, bool isLoginAttempt = false);

        Task<bool> Post(IAuth authService, string controller, string action, object postData, Dictionary<string, string> parameters = null);

        Task<T> Put<T>(IAuth authService, string controller, string action, object postData, Dictionary<string, string> parameters = null);
    }
}
