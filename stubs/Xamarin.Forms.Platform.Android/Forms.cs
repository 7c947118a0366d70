// Stand-in for Xamarin.Forms.Platform.Android: Forms.Init and the platform services Forms runs on (the main looper's queue, timers, named sizes, system styles).
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        internal static Context Context { get; private set; }

        // Needs the main looper prepared (Looper.PrepareMainLooper) and is called on its thread, as Android calls OnCreate there.
        public static void Init(Context activity, Bundle bundle)
        {
            var looper = Looper.MainLooper ?? throw new InvalidOperationException("Forms.Init needs the main Looper; call Looper.PrepareMainLooper() on the main thread first.");
            Context = activity;
            if (IsInitialized)
                return;
            Device.PlatformServices = new AndroidPlatformServices(new Handler(looper));
            Device.Info = new AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    sealed class AndroidPlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();
        readonly Handler handler;

        public AndroidPlatformServices(Handler handler)
        {
            this.handler = handler;
        }

        public bool IsInvokeRequired => !handler.Looper.IsCurrentThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light, where Android's platform services read night mode from the app's
        /// configuration.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => handler.Post(action);

        public Ticker CreateTicker() => new LooperTicker(handler);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => Hash(SHA1.Create(), input);

        public string GetMD5Hash(string input) => Hash(MD5.Create(), input);

        static string Hash(HashAlgorithm algorithm, string input)
        {
            using (algorithm)
            {
                var hash = algorithm.ComputeHash(Encoding.UTF8.GetBytes(input));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }

        // Text sizes in sp, as Android's text appearances give them.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                return null;
            return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new FolderStorage();

        // Android hands the uri to whichever app views it.
        public void OpenUriAction(Uri uri)
        {
            (Forms.Context ?? global::Android.App.Application.Context).StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString())));
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            long delay = (long)interval.TotalMilliseconds;
            Action tick = null;
            tick = () =>
            {
                if (callback())
                    handler.PostDelayed(tick, delay);
            };
            handler.PostDelayed(tick, delay);
        }

        public void QuitApplication() => (Forms.Context as global::Android.App.Activity)?.Finish();

        // Nothing is drawn, so a native view measures nothing.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
    }

    sealed class LooperTicker : Ticker
    {
        readonly Handler handler;
        bool enabled;

        public LooperTicker(Handler handler)
        {
            this.handler = handler;
        }

        protected override void EnableTimer()
        {
            if (enabled)
                return;
            enabled = true;
            handler.Post(Tick);
        }

        protected override void DisableTimer() => enabled = false;

        void Tick()
        {
            if (!enabled)
                return;
            SendSignals(-1);
            // Ticks every 16 ms on the looper, where Android's ticker runs on a ValueAnimator tied
            // to display frames.
            handler.PostDelayed(Tick, 16);
        }
    }

    // A 1080 x 1920 screen at density 3.
    sealed class AndroidDeviceInfo : DeviceInfo
    {
        public AndroidDeviceInfo()
        {
            // Orientation stays Portrait and the screen size is fixed, where Android's device info
            // follows the display and configuration changes.
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    sealed class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary
            {
                [Device.Styles.TitleStyleKey] = TextStyle(24),
                [Device.Styles.SubtitleStyleKey] = TextStyle(16),
                [Device.Styles.BodyStyleKey] = TextStyle(16),
                [Device.Styles.CaptionStyleKey] = TextStyle(12),
                [Device.Styles.ListItemTextStyleKey] = TextStyle(16),
                [Device.Styles.ListItemDetailTextStyleKey] = TextStyle(14),
            };
        }

        static Style TextStyle(double fontSize)
        {
            return new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = fontSize } } };
        }
    }

    // The app's private files folder.
    sealed class FolderStorage : IIsolatedStorageFile
    {
        static readonly string root = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Xamarin.Forms.Platform.Android");

        static string Full(string path) => Path.Combine(root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
