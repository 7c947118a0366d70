/*
 * Turns controller/action calls into HTTP requests on an injected IHttpClient and turns the
 * replies into typed results. Each public call builds its URL with BuildUrl and sends through
 * SendGet, SendPost or the inline PUT. The reply then goes to ReadSuccess, and the body is either
 * deserialised with Json.NET or read as yes/no by IsTrue; GetStream instead returns the open body.
 * SetHttpClient must run before any call, because every send uses the httpClient field.
 */
using Driven.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    /// <summary>
    /// Calls {ApiConfiguration.BaseUrl}/{controller}/{action}?k=v with JSON bodies and replies.
    /// Unless the call is a login attempt, the session is set up first through
    /// IHttpClient.InitialiseAuth. A failed reply throws; a 400 reply with a message throws a
    /// UserVisibleException carrying that message.
    /// </summary>
    public class ApiCallHandler : IApiCallHandler
    {
        private IHttpClient httpClient;

        public void SetHttpClient(IHttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        /// <summary>
        /// Keys and values are escaped with Uri.EscapeDataString and joined in the dictionary's
        /// enumeration order, and a null value becomes empty. For example, booking, cancelbooking
        /// and {id: 42} give {BaseUrl}/booking/cancelbooking?id=42, and a pair {code: a b} adds
        /// code=a%20b. A null or empty dictionary adds no question mark.
        /// </summary>
        private static string BuildUrl(string controller, string action, Dictionary<string, string> parameters)
        {
            string url = $"{ApiConfiguration.BaseUrl}/{controller}/{action}";
            if (parameters != null && parameters.Count > 0)
            {
                url += "?" + string.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? "")));
            }

            return url;
        }

        private async Task<HttpResponseMessage> SendGet(string controller, string action, Dictionary<string, string> parameters, bool isLoginAttempt, bool useAuthToken, HttpCompletionOption completion = HttpCompletionOption.ResponseContentRead)
        {
            if (!isLoginAttempt)
            {
                await httpClient.InitialiseAuth();
            }

            // The completion option lets GetStream return once the headers arrive instead of
            // buffering the whole body.
            return await httpClient.DoGet(BuildUrl(controller, action, parameters), true, completion, useAuthToken);
        }

        private async Task<HttpResponseMessage> SendPost(string controller, string action, object postData, Dictionary<string, string> parameters, bool isLoginAttempt)
        {
            if (!isLoginAttempt)
            {
                await httpClient.InitialiseAuth();
            }

            // A login attempt may have no tokens yet, so it goes without the Authorization header.
            return await httpClient.DoPost(BuildUrl(controller, action, parameters), JsonConvert.SerializeObject(postData), !isLoginAttempt);
        }

        private static async Task<string> ReadSuccess(HttpResponseMessage response)
        {
            // The body is read before the status check so a 400 reply's text can become the
            // exception message; a reply with no content counts as an empty body.
            string body = response.Content == null ? "" : await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                return body;
            }

            // A 400 with a blank body falls through to the generic exception. For example, a 404
            // gives 404 Not Found from followed by the request URI.
            if (response.StatusCode == HttpStatusCode.BadRequest && !string.IsNullOrWhiteSpace(body))
            {
                throw new UserVisibleException(MessageOf(body));
            }

            throw new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase} from {response.RequestMessage?.RequestUri}");
        }

        /// <summary>
        /// The message of an error reply: plain text, a JSON string, or a JSON object's "message".
        /// </summary>
        private static string MessageOf(string body)
        {
            try
            {
                // A JSON string such as "Seat taken" gives Seat taken. An object with a message
                // key gives that value, and the key is matched ignoring case. Plain text fails to
                // parse and is returned unchanged, as are a number, an array or an object without
                // that key.
                JToken token = JToken.Parse(body);
                if (token.Type == JTokenType.String)
                {
                    return token.Value<string>();
                }

                if (token is JObject obj)
                {
                    JToken message = obj.GetValue("message", StringComparison.OrdinalIgnoreCase);
                    if (message != null)
                    {
                        return message.ToString();
                    }
                }
            }
            catch (JsonException)
            {
            }

            return body;
        }

        private static bool IsTrue(string body)
        {
            // Only the text false, ignoring case and surrounding spaces, counts as false; an empty
            // body, true or any other reply counts as true.
            return !string.Equals(body.Trim(), "false", StringComparison.OrdinalIgnoreCase);
        }

        public async Task<T> Get<T>(IAuth authService, string controller, string action, Dictionary<string, string> parameters = null, bool isLoginAttempt = false, bool useAuthToken = false)
        {
            return JsonConvert.DeserializeObject<T>(await ReadSuccess(await SendGet(controller, action, parameters, isLoginAttempt, useAuthToken)));
        }

        public async Task<bool> Get(IAuth authService, string controller, string action, Dictionary<string, string> parameters = null, bool isLoginAttempt = false, bool useAuthToken = false)
        {
            return IsTrue(await ReadSuccess(await SendGet(controller, action, parameters, isLoginAttempt, useAuthToken)));
        }

        public async Task<Tuple<long?, Stream>> GetStream(IAuth authService, string controller, string action, Dictionary<string, string> parameters = null, bool isLoginAttempt = false)
        {
            HttpResponseMessage response = await SendGet(controller, action, parameters, isLoginAttempt, false, HttpCompletionOption.ResponseHeadersRead);
            // ReadSuccess is called here only for its exception: on a non-success status it always
            // throws, so a failed reply never returns a stream.
            if (!response.IsSuccessStatusCode)
            {
                await ReadSuccess(response);
            }

            // Item1 is the Content-Length header, null when the server sends none; Item2 is read
            // from the still-open response.
            return Tuple.Create(response.Content.Headers.ContentLength, await response.Content.ReadAsStreamAsync());
        }

        public async Task<T> Post<T>(IAuth authService, string controller, string action, object postData, Dictionary<string, string> parameters = null, bool isLoginAttempt = false)
        {
            return JsonConvert.DeserializeObject<T>(await ReadSuccess(await SendPost(controller, action, postData, parameters, isLoginAttempt)));
        }

        public async Task<bool> Post(IAuth authService, string controller, string action, object postData, Dictionary<string, string> parameters = null)
        {
            return IsTrue(await ReadSuccess(await SendPost(controller, action, postData, parameters, false)));
        }

        public async Task<T> Put<T>(IAuth authService, string controller, string action, object postData, Dictionary<string, string> parameters = null)
        {
            // Put has no login path: it always initialises auth first and always passes true to
            // DoPut.
            await httpClient.InitialiseAuth();
            HttpResponseMessage response = await httpClient.DoPut(BuildUrl(controller, action, parameters), JsonConvert.SerializeObject(postData), true);
            return JsonConvert.DeserializeObject<T>(await ReadSuccess(response));
        }
    }
}
