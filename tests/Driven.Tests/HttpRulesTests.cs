using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Driven.ApiClient;
using Driven.Platform;
using Driven.Service;
using Xamarin.Forms;
using Xunit;

namespace Driven.Tests
{
    /// <summary>
    /// The rules of the app's HTTP client and auth service that every job rests on, through the
    /// project's classes wired as App wires them, with a test handler in front of the server.
    /// </summary>
    public class HttpRulesTests : IDisposable
    {
        /// <summary>
        /// The platform's HTTP handler, made by the app through DependencyService: it records each
        /// request, answers a scheduled status instead of the server, and reports pinning checks.
        /// </summary>
        public class ScriptedHandler : INativeHttpMessageHandler
        {
            /// <summary>
            /// Entries read "METHOD path bearer", with an empty bearer when there is no
            /// Authorization header. The lock is there because requests can be sent from more than
            /// one thread.
            /// </summary>
            public static readonly List<string> Sent = new List<string>();
            public static readonly Dictionary<string, Queue<HttpStatusCode>> Scheduled = new Dictionary<string, Queue<HttpStatusCode>>();
            /// <summary>
            /// First is the first instance made since the test constructor reset it to null, and
            /// Last is the latest. The pinning test reports through each one separately.
            /// </summary>
            public static ScriptedHandler First, Last;

            public event EventHandler<bool> PinningCheckResult;

            public ScriptedHandler()
            {
                First = First ?? this;
                Last = this;
            }

            public void ReportPinning(bool passed) => PinningCheckResult?.Invoke(this, passed);

            /// <summary>
            /// certificatePinning is ignored, so no certificate check runs here: pinning verdicts
            /// come only from ReportPinning.
            /// </summary>
            public HttpMessageHandler Get(ICertificatePinning certificatePinning) => new Recorder { InnerHandler = new HttpClientHandler() };

            private class Recorder : DelegatingHandler
            {
                protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
                {
                    string path = request.RequestUri.AbsolutePath;
                    lock (Sent)
                    {
                        Sent.Add(request.Method + " " + path + " " + request.Headers.Authorization?.Parameter);
                    }
                    // Each scheduled status answers exactly one request. Once the queue is empty,
                    // requests for that path go on to the server. For example, one Unauthorized
                    // for /address/getairports fails the first call and lets the retry through.
                    if (Scheduled.TryGetValue(path, out var statuses) && statuses.Count > 0)
                    {
                        // The made-up response has no content, only the status.
                        return Task.FromResult(new HttpResponseMessage(statuses.Dequeue()) { RequestMessage = request });
                    }
                    return base.SendAsync(request, cancellationToken);
                }
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the app and server are up before
        /// the handler is registered.
        /// </summary>
        private readonly AppHost host = AppHost.Start();
        private readonly HttpClientWrapper http = new HttpClientWrapper();
        private readonly Auth auth;
        private readonly ApiClient.Profile profile;
        private readonly ApiClient.Address address;

        public HttpRulesTests()
        {
            ScriptedHandler.Sent.Clear();
            ScriptedHandler.Scheduled.Clear();
            ScriptedHandler.First = null;
            DependencyService.Register<INativeHttpMessageHandler, ScriptedHandler>();
            http.Init();
            var calls = new ApiCallHandler();
            calls.SetHttpClient(http);
            auth = new Auth(new Token(calls));
            http.SetAuthService(auth);
            profile = new ApiClient.Profile(calls);
            address = new ApiClient.Address(calls);
        }

        public void Dispose() => host.Dispose();

        /// <summary>
        /// Replaces any queue already scheduled for the path.
        /// </summary>
        private static void Schedule(string path, params HttpStatusCode[] statuses) => ScriptedHandler.Scheduled[path] = new Queue<HttpStatusCode>(statuses);

        /// <summary>
        /// Split(' ')[1] is the path, so "GET /token/refresh abc" counts for "/token/refresh".
        /// </summary>
        private static List<string> SentTo(string path) => ScriptedHandler.Sent.Where(s => s.Split(' ')[1] == path).ToList();

        [Fact]
        public async Task UnauthorisedRefreshesWithTheAccessTokenAndRetriesOnceWithTheNewRefreshToken()
        {
            // The 401 makes the client call /token/refresh with the access token as bearer. The
            // server echoes that access token back and issues a new refresh token, and the retry
            // carries the new one.
            await auth.Guest();
            string access = auth.AuthResponse.Auth, oldRefresh = auth.AuthResponse.Refresh;
            Schedule("/address/getairports", HttpStatusCode.Unauthorized);

            var airports = await address.GetAirports(auth);

            Assert.NotEmpty(airports);
            Assert.Equal("GET /token/refresh " + access, SentTo("/token/refresh").Single());
            Assert.Equal(access, auth.AuthResponse.Auth);
            Assert.NotEqual(oldRefresh, auth.AuthResponse.Refresh);
            Assert.Equal(new[] { "GET /address/getairports " + oldRefresh, "GET /address/getairports " + auth.AuthResponse.Refresh }, SentTo("/address/getairports"));
        }

        [Fact]
        public async Task ForbiddenSignsInAgainWithTheStoredLoginButNotAsAGuest()
        {
            await auth.Do("jane.doe@example.com", "Driven123!");
            // Cleared after the login, so the single /token/auth counted below is the sign-in
            // again that the 403 triggers.
            ScriptedHandler.Sent.Clear();
            Schedule("/profile/getprofile", HttpStatusCode.Forbidden);

            var clientProfile = await profile.GetProfile(auth);

            Assert.NotNull(clientProfile);
            Assert.Single(SentTo("/token/auth"));
            Assert.Equal(2, SentTo("/profile/getprofile").Count);

            // With the stored login cleared, Do() with no arguments signs in as a guest, and a 403
            // then ends in an exception instead of a retry.
            auth.ClearCredentialsAndSession();
            await auth.Do();
            Assert.True(auth.Session.IsGuest);
            Schedule("/address/getairports", HttpStatusCode.Forbidden);
            var refused = await Assert.ThrowsAsync<Exception>(() => address.GetAirports(auth));
            Assert.Equal("Unable to reacquire token", refused.Message);
        }

        [Fact]
        public async Task AFailedPinningCheckWarnsAndBlocksRequestsUntilACheckPasses()
        {
            int warnings = 0;
            http.ShowConnectionWarning += (s, e) => warnings++;
            await auth.Guest();

            // The failed check raises exactly one warning, and the request is refused before it is
            // sent, so Sent holds no airports entry.
            ScriptedHandler.First.ReportPinning(false);
            var blocked = await Assert.ThrowsAsync<Exception>(() => address.GetAirports(auth));
            Assert.Contains("pinning", blocked.Message);
            Assert.Equal(1, warnings);
            Assert.Empty(SentTo("/address/getairports"));

            // The fallback client's passing check leaves the main client's failure in force.
            ScriptedHandler.Last.ReportPinning(true);
            await Assert.ThrowsAsync<Exception>(() => address.GetAirports(auth));
            Assert.Empty(SentTo("/address/getairports"));

            ScriptedHandler.First.ReportPinning(true);
            Assert.NotEmpty(await address.GetAirports(auth));
        }

        [Fact]
        public async Task AuthDecodesTheSessionKeepsItOnRefreshAndFailsWithoutOne()
        {
            // The wrong password gives Success false and sets no session.
            var refused = await auth.Do("jane.doe@example.com", "wrong");
            Assert.False(refused.Success);
            Assert.Null(auth.Session);
            // A refused login is not kept for a replay: the next call signs in as a guest.
            Assert.False(auth.HasLoginCredentials);
            Assert.NotEmpty(await address.GetAirports(auth));
            Assert.Single(SentTo("/token/auth"));

            await auth.Do("jane.doe@example.com", "Driven123!");
            var session = auth.Session;
            Assert.False(session.IsGuest);
            Assert.True(session.CanSeeProjects);
            Assert.True(auth.HasLoginCredentials);

            // Refresh keeps the access token and the very same Session object, as asserted below.
            string access = auth.AuthResponse.Auth;
            await auth.Refresh();
            Assert.Equal(access, auth.AuthResponse.Auth);
            Assert.Same(session, auth.Session);
        }
    }
}
