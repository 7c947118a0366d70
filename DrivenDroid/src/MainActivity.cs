using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Driven.Droid.Platform;
using Driven.Models;
using Driven.Platform;
using Driven.Service;
using Xamarin.Auth;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Driven.Droid
{
    /// <summary>
    /// The launcher activity. Its intent's data may be a tracking link,
    /// driven://track/{bookingId}/{code}, which opens the tracking page over the first page, or a
    /// password-reset link, driven://resetpassword/{guid}, which opens the reset popup.
    /// </summary>
    [Activity(Label = "Driven", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "driven")]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Tracking link requests stay open this long, as the app's own tracking pages ask.
        /// </summary>
        private const int TrackingRequestMaxTimeMinutes = 5;

        private bool inBackground;

        public static MainActivity Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Instance = this;

            Forms.Init(this, savedInstanceState);
            RegisterPlatformServices();

            Android.Net.Uri data = Intent?.Data;
            LoadApplication(new App(AccountStore.Create(), ReadTrackingLink(data), ReadPasswordResetLink(data)));
        }

        protected override void OnPause()
        {
            base.OnPause();
            inBackground = true;
            App.EnteringBackground();
        }

        /// <summary>
        /// The first resume, right after the start, is not a return from the background.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (inBackground)
            {
                inBackground = false;
                App.EnteringForeground();
            }
        }

        private static void RegisterPlatformServices()
        {
            DependencyService.Register<ISettings, Settings>();
            DependencyService.Register<IMakeCall, MakeCall>();
            DependencyService.Register<IEventSourceClient, EventSourceClient>();
            DependencyService.Register<IWebSocketClient, WebSocketClient>();
            DependencyService.Register<INativeHttpMessageHandler, NativeHttpMessageHandler>();
            DependencyService.Register<IScreenshotCaching, ScreenshotCaching>();
            DependencyService.Register<IStatusBar, StatusBar>();
        }

        private static TrackingConfiguration ReadTrackingLink(Android.Net.Uri data)
        {
            string[] segments = LinkSegments(data, "track");
            if (segments == null || segments.Length != 2 || !int.TryParse(segments[0], out int bookingId))
            {
                return null;
            }

            return new TrackingConfiguration
            {
                BookingId = bookingId,
                Code = segments[1],
                RequestMaxTimeMinutes = TrackingRequestMaxTimeMinutes,
                Store = (int)TrackingStores.Booking
            };
        }

        private static PasswordResetConfiguration ReadPasswordResetLink(Android.Net.Uri data)
        {
            string[] segments = LinkSegments(data, "resetpassword");
            if (segments == null || segments.Length != 1 || !Guid.TryParse(segments[0], out Guid guid))
            {
                return null;
            }

            return new PasswordResetConfiguration { Guid = guid };
        }

        /// <summary>
        /// The path segments of a driven:// link to the given host, or null for any other data.
        /// </summary>
        private static string[] LinkSegments(Android.Net.Uri data, string host)
        {
            if (data == null || !string.Equals(data.Scheme, "driven", StringComparison.OrdinalIgnoreCase)
                || !string.Equals(data.Host, host, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            Logger.Add($"Started from link {data}");
            return Array.ConvertAll((data.Path ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries), Uri.UnescapeDataString);
        }
    }
}
