using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using DashboardApi;
using Rg.Plugins.Popup.Services;
using Driven.Droid;
using Driven.Service;
using Xamarin.Forms.Platform.Android;

namespace Driven.Tests
{
    /// <summary>
    /// Does what the Android host does for a test: one main thread running the looper for the whole
    /// run, the server stand-in on a free port, and the MainLauncher activity started with an
    /// optional intent URI on a device whose app data is fresh unless kept.
    /// </summary>
    public sealed class AppHost : IDisposable
    {
        private static readonly Handler main;

        static AppHost()
        {
            new Android.App.Application();
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                Looper.PrepareMainLooper();
                ready.Set();
                while (true)
                {
                    try { Looper.Loop(); }
                    catch (Exception ex) { Console.WriteLine("[main thread] " + ex); }
                }
            }) { IsBackground = true, Name = "main" };
            thread.Start();
            ready.Wait();
            main = new Handler(Looper.MainLooper);
        }

        public RunningServer Server { get; }
        public Activity Activity { get; private set; }
        private readonly Instrumentation instrumentation = new Instrumentation();

        private AppHost(RunningServer server)
        {
            Server = server;
        }

        /// <summary>
        /// Starts the server and the app. A fresh install clears the app's preferences and data
        /// folder; otherwise what an earlier start stored is kept.
        /// </summary>
        public static AppHost Start(string uri = null, bool freshInstall = true, RunningServer server = null)
        {
            server = server ?? DashboardApi.Server.Start(0);
            ApiConfiguration.BaseUrl = server.BaseUrl.TrimEnd('/');
            FormsAppCompatActivity.ClearDialogs();
            if (freshInstall)
            {
                ClearAppData();
            }

            var host = new AppHost(server);
            var intent = uri == null ? new Intent(Intent.ActionMain) : new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
            host.OnMain(() =>
            {
                host.Activity = host.instrumentation.NewActivity(typeof(MainActivity), intent);
                host.instrumentation.CallActivityOnCreate(host.Activity, null);
                host.instrumentation.CallActivityOnStart(host.Activity);
                host.instrumentation.CallActivityOnResume(host.Activity);
            });
            return host;
        }

        public const string Email = "jane.doe@example.com", Password = "Driven123!";

        /// <summary>The booking screen's model, the root of the "Make a Booking" page.</summary>
        public static Driven.PageModels.MainPageModel Booking => (Driven.PageModels.MainPageModel)((Xamarin.Forms.NavigationPage)App.MainNavigationContainer.Pages["Make a Booking"]).RootPage.BindingContext;

        /// <summary>
        /// Starts on fresh app data as a returning user: past the introduction, with the given
        /// login stored as an earlier run would have left it (none for a guest).
        /// </summary>
        public static AppHost StartReturning(string storedEmail = null, string storedPassword = Password, RunningServer server = null, string uri = null)
        {
            ClearAppData();
            StoreSetting("getting_started", true);
            if (storedEmail != null)
            {
                CredentialStorage.AccountStoreRef = Xamarin.Auth.AccountStore.Create();
                CredentialStorage.Save(storedEmail, storedPassword);
            }
            return Start(uri, false, server);
        }

        /// <summary>The app's data folder: its preferences, stored login and cache.</summary>
        public static string AppData { get; private set; }

        private static void ClearAppData() => UseAppData(Path.Combine(Path.GetTempPath(), "driven-tests", Guid.NewGuid().ToString("N")));

        /// <summary>Points the app at a data folder, as a device keeps it from one start to the next.</summary>
        public static void UseAppData(string data)
        {
            AppData = data;
            Xamarin.Auth.AccountStore.DataFolder = data;
            CacheStorage.AppDataFolder = data;
            PreferenceManager.DataFolder = data;
        }

        /// <summary>Stores a preference as the app would have on an earlier run.</summary>
        public static void StoreSetting(string name, bool value)
        {
            PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit().PutBoolean(name, value).Commit();
        }

        public T OnMain<T>(Func<T> func)
        {
            var done = new TaskCompletionSource<T>();
            main.Post(() =>
            {
                try { done.SetResult(func()); }
                catch (Exception ex) { done.SetException(ex); }
            });
            if (!done.Task.Wait(TimeSpan.FromSeconds(20)))
            {
                throw new TimeoutException("The main thread did not answer");
            }
            return done.Task.Result;
        }

        public void OnMain(Action action) => OnMain(() => { action(); return true; });

        /// <summary>Waits, checking on the main thread, until the condition holds.</summary>
        public void WaitUntil(Func<bool> condition, string what, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!OnMain(condition))
            {
                if (DateTime.UtcNow > end)
                {
                    throw new TimeoutException("Timed out waiting until " + what);
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Closes the popups and modal pages, so what they run (tracking feeds) ends as it does
        /// when the user leaves them, then pauses and stops the activity. Old apps of this process
        /// would otherwise go on talking to the next test's server.
        /// </summary>
        public void Dispose()
        {
            OnMain(async () =>
            {
                await PopupNavigation.Instance.PopAllAsync(false);
                var navigation = Xamarin.Forms.Application.Current.MainPage?.Navigation;
                while (navigation != null && navigation.ModalStack.Count > 0)
                {
                    await navigation.PopModalAsync(false);
                }
                return true;
            }).Wait(TimeSpan.FromSeconds(20));
            OnMain(() =>
            {
                instrumentation.CallActivityOnPause(Activity);
                instrumentation.CallActivityOnStop(Activity);
                // The process ends with the app on a device: its page models stop listening.
                foreach (var field in typeof(App).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                    {
                        field.SetValue(null, null);
                    }
                }
                typeof(Xamarin.Forms.MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            });
            Server.Dispose();
        }
    }
}
