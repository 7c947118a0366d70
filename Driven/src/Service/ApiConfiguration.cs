using System;

namespace Driven.Service
{
    /// <summary>
    /// Server addresses. The base address comes from the environment variable DRIVEN_API
    /// (for example http://127.0.0.1:5080) and can be changed at run time; the other URLs follow it.
    /// </summary>
    public static class ApiConfiguration
    {
        public const string DefaultBaseUrl = "http://127.0.0.1:5080";

        private static string baseUrl = Environment.GetEnvironmentVariable("DRIVEN_API");

        /// <summary>
        /// API calls go to {BaseUrl}/{controller}/{action}.
        /// </summary>
        public static string BaseUrl
        {
            get => string.IsNullOrWhiteSpace(baseUrl) ? DefaultBaseUrl : baseUrl;
            set => baseUrl = value?.TrimEnd('/');
        }

        /// <summary>
        /// {0} request time in minutes, {1} booking id, {2} store, {3} code.
        /// </summary>
        public static string TrackingSSE => BaseUrl + "/tracking/sse?max={0}&id={1}&store={2}&code={3}";

        /// <summary>
        /// {0} booking id, {1} store, {2} code; ws:// or wss:// after the scheme of BaseUrl.
        /// </summary>
        public static string TrackingWebSocket => "ws" + BaseUrl.Substring(4) + "/tracking/ws?id={0}&store={1}&code={2}";

        /// <summary>
        /// {0} driver id.
        /// </summary>
        public static string DriverPhoto => BaseUrl + "/driver/photo/{0}";

        public static string TermsUrl => BaseUrl + "/pages/terms-and-conditions";

        public static bool StripeTestMode { get; set; } = true;

        /// <summary>
        /// The card processor's publishable key, from the environment variable DRIVEN_STRIPE_KEY.
        /// </summary>
        public static string StripePublishableKey { get; set; } = Environment.GetEnvironmentVariable("DRIVEN_STRIPE_KEY");
    }
}
