/*
 * Sends the app's HTTP traffic through two HttpClient instances that Init builds, each over its
 * own platform message handler and certificate pinning object. The main client carries
 * authenticated GET, PUT and POST calls, and the fallback client carries a plain POST. The
 * handlers report pinning results through events, and those results are kept in shared flags. Once
 * a failed check is recorded, CheckPinningStatus throws before later requests. Tokens stored by
 * SetAuthHeaders are read each time a request is built. DoRequest rebuilds and resends a request
 * once after a refresh or login on a 401 or 403. Init must run before any request.
 */
using DashboardModels;
using Driven.Platform;
using Driven.Service;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Driven.ApiClient
{
    public class HttpClientWrapper : IHttpClient
    {
        private static HttpClient client;

        private IAuth authService;

        public static int FailCount;

        /// <summary>
        /// Last response stored by SetAuthHeaders. CreateRequest reads its Auth or Refresh token
        /// each time it builds a request, so a resend after a refresh carries the new token.
        /// </summary>
        private AuthResponse authResponse;

        /// <summary>
        /// The main client, with its handler and pinning object, serves DoGet, DoPut, DoPost and
        /// DoPostAsRawFormData.
        /// </summary>
        private HttpClient mainHttpClient;
        private INativeHttpMessageHandler mainNativeHttpMessageHandler;
        private ICertificatePinning mainCertificatePinning;

        /// <summary>
        /// A separate client, handler and pinning object, used only by DoPostFallback.
        /// </summary>
        private HttpClient fallbackHttpClient;
        private INativeHttpMessageHandler fallbackNativeHttpMessageHandler;
        private ICertificatePinning fallbackCertificatePinning;

        /// <summary>
        /// Both flags are shared by the main and fallback handlers, so whichever reported last
        /// decides whether requests are blocked, except that a passing fallback check does not
        /// clear a failure of the main client.
        /// </summary>
        private bool hasPerformedPinningCheck = false;
        private bool pinningCheckResult = false;
        private bool mainPinningCheckFailed = false;

        #region Event Handling

        /// <summary>
        /// SetAuthHeaders sets this to true once a non-null response is stored; nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool IsInitialised { get; set; }

        /// <summary>
        /// Raised by either handler's result callback each time a check fails, passing that
        /// handler's sender on.
        /// </summary>
        public event EventHandler ShowConnectionWarning;

        #endregion Event Handling

        public HttpClientWrapper()
        { }

        /// <summary>
        /// Must run before any Do* call, since both clients are null until here. Each handler is
        /// fetched with DependencyFetchTarget.NewInstance, so main and fallback get their own
        /// handler. Both result events are subscribed before the clients are built.
        /// </summary>
        public void Init()
        {
            this.mainCertificatePinning = FreshMvvm.FreshIOC.Container.Resolve<ICertificatePinning>();
            this.fallbackCertificatePinning = FreshMvvm.FreshIOC.Container.Resolve<ICertificatePinning>();

            this.mainCertificatePinning.UpdatedKnownPins += MainCertificatePinning_UpdatedKnownPins;
            this.fallbackCertificatePinning.UpdatedKnownPins += FallbackCertificatePinning_UpdatedKnownPins;

            this.mainNativeHttpMessageHandler = DependencyService.Get<INativeHttpMessageHandler>(DependencyFetchTarget.NewInstance);
            this.fallbackNativeHttpMessageHandler = DependencyService.Get<INativeHttpMessageHandler>(DependencyFetchTarget.NewInstance);

            this.mainNativeHttpMessageHandler.PinningCheckResult += MainNativeHttpMessageHandler_PinningCheckResult;
            this.fallbackNativeHttpMessageHandler.PinningCheckResult += FallbackNativeHttpMessageHandler_PinningCheckResult;

            // The handler's Get takes the pinning object and returns the message handler that the
            // client sends through.
            this.mainHttpClient = new HttpClient(this.mainNativeHttpMessageHandler.Get(this.mainCertificatePinning));
            this.fallbackHttpClient = new HttpClient(this.fallbackNativeHttpMessageHandler.Get(this.fallbackCertificatePinning));
        }

        /// <summary>
        /// Only logs the event.
        /// </summary>
        private void MainCertificatePinning_UpdatedKnownPins(object sender, EventArgs e)
        {
            Logger.Add("MainCertificatePinning_UpdatedKnownPins");
        }

        private void FallbackCertificatePinning_UpdatedKnownPins(object sender, EventArgs e)
        {
            Logger.Add("FallbackCertificatePinning_UpdatedKnownPins");
        }

        /// <summary>
        /// Records the latest result and raises ShowConnectionWarning on every failed check. Once a
        /// failure is recorded, later requests are blocked until this client reports a passing check.
        /// </summary>
        private void MainNativeHttpMessageHandler_PinningCheckResult(object sender, bool e)
        {
            this.hasPerformedPinningCheck = true;
            this.pinningCheckResult = e;
            this.mainPinningCheckFailed = !e;

            // If we don't trust this connection
            if (!e)
			        ShowConnectionWarning?.Invoke(sender, new EventArgs());

            Logger.Add($"MainNativeHttpMessageHandler_PinningCheckResult: {e}");
        }

        private void FallbackNativeHttpMessageHandler_PinningCheckResult(object sender, bool e)
        {
            this.hasPerformedPinningCheck = true;
            // Example: the main handler reported false earlier, so mainPinningCheckFailed is true.
            // A passing fallback then gives true && !true = false, and requests stay blocked until
            // the main handler reports true.
            this.pinningCheckResult = e && !this.mainPinningCheckFailed;

            // If we don't trust this connection
            if (!e)
                ShowConnectionWarning?.Invoke(sender, new EventArgs());

            Logger.Add($"FallbackNativeHttpMessageHandler_PinningCheckResult: {e.ToString()}");
        }

        /// <summary>
        /// Runs before each request. Only a result that has already been reported can block: before
        /// any check arrives, hasPerformedPinningCheck is false and requests go ahead.
        /// </summary>
        private void CheckPinningStatus()
        {
            // Need to block requests if we don't trust the connection (that occurs
            // if "hasPerformedPinningCheck" is "true" AND "pinningCheckResult" is false
            if (this.hasPerformedPinningCheck && !this.pinningCheckResult)
                throw new Exception("Blocking connection as SSL pinning check failed.");
        }

        public void SetAuthService(IAuth authService)
        {
            this.authService = authService;
        }

        /// <summary>
        /// Stored response: it is stored again and the result is true. Credentials and not a login
        /// attempt: a full login is made, giving true on success; on failure a guest session starts
        /// and the result is still true. Otherwise (no credentials, or isLoginAttempt true): a
        /// guest session starts and the result is false. With no auth service set, it returns false
        /// without any network call.
        /// </summary>
        public async Task<bool> InitialiseAuth(bool isLoginAttempt = false)
        {
            if (this.authService == null)
            {
                Logger.Add("No auth service provided - authentication headers cannot be set");
                return false;
            }

            if (this.authService.AuthResponse != null)
            {
                SetAuthHeaders(this.authService.AuthResponse);
                return true;
            }

            if (this.authService.HasLoginCredentials && !isLoginAttempt)
            {
                AuthResponse r = await this.authService.Do();
                if (r != null && r.Success)
                {
                    SetAuthHeaders(this.authService.AuthResponse);
                    return true;
                }
                else
                {
                    Logger.Add("Login failed, starting guest session");
                    await this.authService.Guest();
                    SetAuthHeaders(this.authService.AuthResponse);
                    return true;
                }
            }
            else
            {
                await this.authService.Guest();
                SetAuthHeaders(this.authService.AuthResponse);
                return false;
            }
        }

        /// <summary>
        /// Stores the response instead of editing client headers; CreateRequest adds the
        /// Authorization header to each request from it. A null response is ignored, leaving the
        /// previous tokens and IsInitialised as they were.
        /// </summary>
        public void SetAuthHeaders(AuthResponse authResponse)
        {
            if (authResponse == null)
                return;

            Logger.Add("HttpClientWrapper: SetAuthHanders()");

            this.authResponse = authResponse;
            this.IsInitialised = true;
        }

        /// <summary>
        /// Used for GETs. Adds a Bearer Authorization header only when sendHeaders is true and a
        /// response is stored: the Auth token if useAuthToken is true, else the Refresh token. This
        /// overload adds no App-Version header.
        /// </summary>
        private HttpRequestMessage CreateRequest(HttpMethod httpMethod, string url, bool sendHeaders, bool useAuthToken)
        {
            HttpRequestMessage req = new HttpRequestMessage(httpMethod, url);
            if (sendHeaders && this.authResponse != null)
                req.Headers.Add("Authorization", "Bearer " + (useAuthToken ? this.authResponse.Auth : this.authResponse.Refresh));

            return req;
        }

        /// <summary>
        /// Used for body requests. Always adds App-Version from VersionTracking. With sendHeaders
        /// it also adds a Bearer header carrying the Refresh token, which expects SetAuthHeaders to
        /// have stored a response first.
        /// </summary>
        private HttpRequestMessage CreateRequest(HttpMethod httpMethod, string url, StringContent content, bool sendHeaders)
        {
            HttpRequestMessage req = new HttpRequestMessage(httpMethod, url);
            req.Content = content;
            req.Headers.Add("App-Version", VersionTracking.CurrentVersion);
            if (sendHeaders)
                req.Headers.Add("Authorization", "Bearer " + this.authResponse.Refresh);

            return req;
        }

        /// <summary>
        /// Takes a factory, not a request, because an HttpRequestMessage cannot be sent twice; a
        /// rebuilt request also picks up the token stored after a refresh. A 401 triggers a token
        /// refresh and one resend. A 403 triggers a full login, if credentials exist, and one
        /// resend. Any failure on either path throws. The resent response is returned whatever its
        /// status, and other statuses pass through unchanged.
        /// </summary>
        private async Task<HttpResponseMessage> DoRequest(System.Func<Task<HttpResponseMessage>> request)
        {
            HttpResponseMessage resp = await request.Invoke();

            // If unauthorised try and refresh token
            if (resp.StatusCode == HttpStatusCode.Unauthorized)
            {
                AuthResponse newAuthResponse = await this.authService.Refresh();
                if (newAuthResponse != null && newAuthResponse.Success)
                {
                    SetAuthHeaders(this.authService.AuthResponse);
                    return await request.Invoke();
                }
                throw new Exception("Unable to reacquire token");
            }

            // Once last attempt to login if we were logged in as a guest
            if (resp.StatusCode == HttpStatusCode.Forbidden)
            {
                if (this.authService.HasLoginCredentials)
                {
                    AuthResponse a = await this.authService.Do();
                    if (a != null && a.Success)
                    {
                        SetAuthHeaders(this.authService.AuthResponse);
                        return await request.Invoke();
                    }
                    throw new Exception("Unable to reacquire token");
                }
                throw new Exception("Unable to reacquire token");
            }

            return resp;
        }

        /// <summary>
        /// httpCompletionOption goes to SendAsync, so ResponseHeadersRead returns once headers
        /// arrive and leaves the body to be streamed. useAuthToken picks the Auth token over the
        /// Refresh token.
        /// </summary>
        public async Task<HttpResponseMessage> DoGet(string url, bool sendHeaders = false, HttpCompletionOption httpCompletionOption = HttpCompletionOption.ResponseContentRead, bool useAuthToken = false)
        {
            Logger.Add($"HttpClientWrapper: GET {url}");
            var request = new Func<Task<HttpResponseMessage>>(() =>
            {
                // Catches and logs exceptions thrown while building or starting the send. Faults
                // of the returned task surface when DoRequest awaits it.
                try
                {
                    HttpRequestMessage req = this.CreateRequest(HttpMethod.Get, url, sendHeaders, useAuthToken);
                    return this.mainHttpClient.SendAsync(req, httpCompletionOption);
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex);
                    return null;
                }
            });

            // Any error, including a pinning block, is logged and rethrown to the caller.
            try
            {
                CheckPinningStatus();
                return await DoRequest(request);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
                throw;
            }
        }

        public async Task<HttpResponseMessage> DoPut(string url, string req, bool sendHeaders = false)
        {
            Logger.Add($"HttpClientWrapper: PUT {url}");
            // Builds new content and a new request on every invocation, so a resend from DoRequest
            // gets its own message.
            var request = new Func<Task<HttpResponseMessage>>(async () =>
            {
                var content = new StringContent(req, Encoding.UTF8, "application/json");
                var r = this.CreateRequest(HttpMethod.Put, url, content, sendHeaders);
                return await this.mainHttpClient.SendAsync(r);
            });

            try
            {
                CheckPinningStatus();
                return await DoRequest(request);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
                throw;
            }
        }

        public async Task<HttpResponseMessage> DoPost(string url, string req, bool sendHeaders = false)
        {
            Logger.Add($"HttpClientWrapper: POST {url}");
            var request = new Func<Task<HttpResponseMessage>>(async () =>
            {
                var content = new StringContent(req, Encoding.UTF8, "application/json");
                var r = this.CreateRequest(HttpMethod.Post, url, content, sendHeaders);
                return await this.mainHttpClient.SendAsync(r);
            });

            try
            {
                CheckPinningStatus();
                return await DoRequest(request);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
                throw;
            }
        }

        public async Task<HttpResponseMessage> DoPostAsRawFormData(string url, string req, bool sendHeaders = false)
        {
            Logger.Add($"HttpClientWrapper: POST {url}");
            // The body becomes "=" followed by req unchanged, so req "abc" is sent as "=abc" with
            // the form-urlencoded content type. req is not URL-encoded here.
            var request = new Func<Task<HttpResponseMessage>>(async () =>
            {
                // Just add a "=" sign manually
                var content = new StringContent("=" + req, Encoding.UTF8, "application/x-www-form-urlencoded");
                var r = this.CreateRequest(HttpMethod.Post, url, content, sendHeaders);
                return await this.mainHttpClient.SendAsync(r);
            });

            try
            {
                CheckPinningStatus();
                return await DoRequest(request);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
                throw;
            }
        }

        /// <summary>
        /// Goes through the fallback client, never sends auth headers and never retries.
        /// </summary>
        public async Task<HttpResponseMessage> DoPostFallback(string url, string req)
        {
            // Built once, outside the try, because nothing resends it. It still carries
            // App-Version, and CheckPinningStatus can block it after a failure reported by either
            // handler.
            Logger.Add($"HttpClientWrapper: POST {url}");
            var stringContent = new StringContent(req, Encoding.UTF8, "application/json");
            var httpRequestMessage = this.CreateRequest(HttpMethod.Post, url, stringContent, false);

            try
            {
                CheckPinningStatus();
                return await this.fallbackHttpClient.SendAsync(httpRequestMessage);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
                throw;
            }
        }
    }
}
