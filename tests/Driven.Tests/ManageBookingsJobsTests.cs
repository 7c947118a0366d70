using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Preferences;
using DashboardModels;
using Driven.PageModels;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Driven.Tests
{
    /// <summary>
    /// Manage bookings and live tracking (U22, U23, U24, A6, A8), from the app's start against the
    /// server stand-in, signed in from stored credentials as the seed's client.
    /// </summary>
    public class ManageBookingsJobsTests
    {
        private static AppHost StartAsJane()
        {
            string data = Path.Combine(Path.GetTempPath(), "driven-tests", Guid.NewGuid().ToString("N"));
            Xamarin.Auth.AccountStore.DataFolder = data;
            CacheStorage.AppDataFolder = data;
            PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context).Edit().Clear().Commit();
            AppHost.StoreSetting("getting_started", true);
            CredentialStorage.AccountStoreRef = Xamarin.Auth.AccountStore.Create();
            CredentialStorage.Save("jane.doe@example.com", "Driven123!");
            var host = AppHost.Start(freshInstall: false);
            var auth = FreshIOC.Container.Resolve<IAuth>();
            host.WaitUntil(() => auth.Session?.IsGuest == false && Xamarin.Forms.Application.Current.MainPage is MasterDetailNavContainer, "the client is signed in");
            return host;
        }

        private static Page Top()
        {
            var page = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault();
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }

        private static T Model<T>(AppHost host) where T : class
        {
            host.WaitUntil(() => Top()?.BindingContext is T, typeof(T).Name + " is on top");
            return host.OnMain(() => (T)Top().BindingContext);
        }

        private static ViewBookingsModel OpenBookings(AppHost host)
        {
            host.OnMain(() => ((MenuModel)((NavigationPage)App.MainNavigationContainer.Master).CurrentPage.BindingContext).MenuItemSelectedCommand.Execute("Manage Bookings"));
            var model = Model<ViewBookingsModel>(host);
            host.WaitUntil(() => model.Bookings.Count > 0, "the upcoming bookings load");
            return model;
        }

        private static TrackingPageModel Track(AppHost host, ViewBookingsModel list, int bookingId)
        {
            host.OnMain(() => list.TrackBookingCommand.Execute(list.Bookings.First(b => b.BookingId == bookingId)));
            return Model<TrackingPageModel>(host);
        }

        private static T Find<T>(Element element) where T : Element
        {
            return element as T ?? ((IElementController)element).LogicalChildren.Select(Find<T>).FirstOrDefault(e => e != null);
        }

        private static Map MapOf(AppHost host) => host.OnMain(() => Top().FindByName<Map>("map"));

        private static void Close(AppHost host, TrackingPageModel tracking)
        {
            host.OnMain(() => tracking.CloseModalCommand.Execute(null));
            host.WaitUntil(() => Top()?.BindingContext != tracking, "the tracking page closes");
        }

        /// <summary>Console output while it runs (the device's intents are written there).</summary>
        private sealed class ConsoleCapture : TextWriter
        {
            private readonly TextWriter original = Console.Out;
            private readonly StringBuilder text = new StringBuilder();
            public ConsoleCapture() => Console.SetOut(this);
            public override Encoding Encoding => Encoding.UTF8;
            public override void Write(char value)
            {
                lock (text) text.Append(value);
                original.Write(value);
            }
            public override string ToString() { lock (text) return text.ToString(); }
            protected override void Dispose(bool disposing) => Console.SetOut(original);
        }

        [Fact]
        public void ManageBookingsShowsUpcomingAndCompletedBookingsFromTheServer()
        {
            using (var host = StartAsJane())
            {
                var model = OpenBookings(host);
                Assert.Equal(new[] { 5002, 5001, 5005 }, model.Bookings.Select(b => b.BookingId));
                host.OnMain(() => Assert.Same(model.Bookings, Find<Controls.ListView>(Top()).ItemsSource));
                host.OnMain(() => model.ChangePosition.Execute(1));
                host.WaitUntil(() => model.BookingsCompleted.Count > 0, "the completed bookings load");
                Assert.Equal(new[] { 5003, 5004 }, model.BookingsCompleted.Select(b => b.BookingId));
                Assert.True(model.BookingsCompleted[1].Canceled);
            }
        }
    }
}
