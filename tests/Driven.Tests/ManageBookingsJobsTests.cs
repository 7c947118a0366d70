/*
 * Drives whole user journeys through the app's page models and checks them against
 * host.Server.State. The journeys are listing bookings, amending and cancelling one, tracking a
 * driver over the map, WebSocket or server-sent events, getting tracking back after a dropped
 * feed, and clearing a booking in progress after time away. Every UI action goes through
 * host.OnMain, and the helpers wait until the expected page model tops the modal stack before they
 * return it. Alerts and permission prompts are answered through static hooks, and finally blocks
 * reset those hooks so that later tests start unanswered.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Driven.PageModels;
using Driven.ResX;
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
    /// Manage bookings and live tracking, from the app's start against the
    /// server stand-in, signed in from stored credentials as the seed's client.
    /// </summary>
    public class ManageBookingsJobsTests
    {
        private static AppHost StartAsJane()
        {
            // Starts with the stored email and waits for both a non-guest session and the main
            // container, because either can arrive first.
            var host = AppHost.StartReturning(AppHost.Email);
            var auth = FreshIOC.Container.Resolve<IAuth>();
            host.WaitUntil(() => auth.Session?.IsGuest == false && Xamarin.Forms.Application.Current.MainPage is MasterDetailNavContainer, "the client is signed in");
            return host;
        }

        private static Page Top()
        {
            // The last modal page, unwrapped from its NavigationPage. Null means no modal is open,
            // which the tests read as the booking screen showing.
            var page = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault();
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }

        private static T Model<T>(AppHost host) where T : class
        {
            // Waits for the type, then reads the BindingContext on the main thread.
            host.WaitUntil(() => Top()?.BindingContext is T, typeof(T).Name + " is on top");
            return host.OnMain(() => (T)Top().BindingContext);
        }

        private static ViewBookingsModel OpenBookings(AppHost host)
        {
            // Opens the list the way the menu does, by passing its item text to
            // MenuItemSelectedCommand.
            host.OnMain(() => ((MenuModel)((NavigationPage)App.MainNavigationContainer.Master).CurrentPage.BindingContext).MenuItemSelectedCommand.Execute("Manage Bookings"));
            var model = Model<ViewBookingsModel>(host);
            // Waits for at least one upcoming booking, so an empty upcoming list would time out
            // here.
            host.WaitUntil(() => model.Bookings.Count > 0, "the upcoming bookings load");
            return model;
        }

        private static TrackingPageModel Track(AppHost host, ViewBookingsModel list, int bookingId)
        {
            // First throws if the booking id is not in the list.
            host.OnMain(() => list.TrackBookingCommand.Execute(list.Bookings.First(b => b.BookingId == bookingId)));
            return Model<TrackingPageModel>(host);
        }

        private static T Find<T>(Element element) where T : Element
        {
            // Depth-first search through logical children. It returns the first element of type T,
            // or null if there is none.
            return element as T ?? ((IElementController)element).LogicalChildren.Select(Find<T>).FirstOrDefault(e => e != null);
        }

        private static void Close(AppHost host, TrackingPageModel tracking)
        {
            host.OnMain(() => tracking.CloseModalCommand.Execute(null));
            // Waits only until this tracking model leaves the top, whatever replaces it.
            host.WaitUntil(() => Top()?.BindingContext != tracking, "the tracking page closes");
        }

        /// <summary>Console output while it runs (the device's intents are written there).</summary>
        private sealed class ConsoleCapture : TextWriter
        {
            /// <summary>
            /// Kept so that Dispose can restore it and so that every character still reaches the
            /// real console.
            /// </summary>
            private readonly TextWriter original = Console.Out;
            private readonly StringBuilder text = new StringBuilder();
            public ConsoleCapture() => Console.SetOut(this);
            public override Encoding Encoding => Encoding.UTF8;
            /// <summary>
            /// Only Write(char) is overridden, so TextWriter routes all other writes through it
            /// character by character. The lock guards writes coming from other threads.
            /// </summary>
            public override void Write(char value)
            {
                lock (text) text.Append(value);
                original.Write(value);
            }
            public override string ToString() { lock (text) return text.ToString(); }
            /// <summary>
            /// Must be disposed, as the using blocks do, or later console output keeps landing
            /// here.
            /// </summary>
            protected override void Dispose(bool disposing) => Console.SetOut(original);
        }

        [Fact]
        public void ManageBookingsShowsUpcomingAndCompletedBookingsFromTheServer()
        {
            using (var host = StartAsJane())
            {
                var model = OpenBookings(host);
                // Upcoming bookings in the order the server's seed yields them.
                Assert.Equal(new[] { 5002, 5001, 5005 }, model.Bookings.Select(b => b.BookingId));
                // The ListView is bound to the model's own collection, not a copy.
                host.OnMain(() => Assert.Same(model.Bookings, Find<Controls.ListView>(Top()).ItemsSource));
                // Position 1 is the completed tab, which loads only when it is shown.
                host.OnMain(() => model.ChangePosition.Execute(1));
                host.WaitUntil(() => model.BookingsCompleted.Count > 0, "the completed bookings load");
                Assert.Equal(new[] { 5003, 5004 }, model.BookingsCompleted.Select(b => b.BookingId));
                Assert.True(model.BookingsCompleted[1].Canceled);
            }
        }

        [Fact]
        public void BookingListsPutCancelledLastAndShowTheNoDataAndNoNetworkStates()
        {
            using (var host = StartAsJane())
            {
                // Changed on the server before the list first loads, so the first fetch sees them.
                host.Server.State.FindBooking(5001).Canceled = true;
                host.Server.State.Bookings.RemoveAll(b => b.BookingId == 5003 || b.BookingId == 5004);
                var model = OpenBookings(host);
                // 5001 is cancelled and so moves after 5005.
                Assert.Equal(new[] { 5002, 5005, 5001 }, model.Bookings.Select(b => b.BookingId));

                host.OnMain(() => model.ChangePosition.Execute(1));
                host.WaitUntil(() => model.CompletedBookingsNoData, "no completed bookings is shown");
                Assert.False(model.CompletedBookingsNoNetworkError);

                // With the server gone, a refresh must show the network error and not the empty
                // state.
                host.Server.Dispose();
                host.OnMain(() => model.RefreshBookings.Execute(null));
                host.WaitUntil(() => model.ActiveBookingsNoNetworkError && !model.Refreshing, "the network error is shown");
                Assert.False(model.ActiveBookingsNoData);
            }
        }

        [Fact]
        public void ABookingFromTheListIsAmendedThenCancelledOnTheServerAndTheBookingInProgressStays()
        {
            using (var host = StartAsJane())
            {
                // Waits for the pickup to be filled before choosing a stop.
                host.WaitUntil(() => AppHost.Booking.Waypoints[0].Waypoint != null, "the pickup is the current position");
                BookingJobsTests.ChooseAddress(host, 2, "Paddington");
                // This booking in progress on the main screen must survive the amend, as checked
                // further down.
                DateTime inProgress = DateTime.Today.AddDays(1).AddHours(10);
                host.OnMain(() => AppHost.Booking.PickupDateTime = inProgress);
                // Set on the server so the amend can be shown to keep it.
                host.Server.State.FindBooking(5005).YourReference = "Client visit";

                var list = OpenBookings(host);
                // The amend must update in place, so the booking count stays the same.
                int count = host.Server.State.Bookings.Count;
                host.OnMain(() => list.ViewBookingCommand.Execute(list.Bookings.First(b => b.BookingId == 5005)));
                var booking = Model<MainPageModel>(host);
                Assert.Equal(5005, booking.BookingId);
                // For example, a 14:00 booking is moved to 16:00.
                DateTime later = host.OnMain(() => booking.PickupDateTime).AddHours(2);
                host.OnMain(() => booking.PickupDateTime = later);
                host.WaitUntil(() => !booking.PricingIsBusy && booking.VehicleOption?.Detail != null, "the amended journey is priced");
                host.OnMain(() => booking.BookCommand.Execute(null));
                host.WaitUntil(() => (PopupNavigation.Instance.PopupStack.LastOrDefault()?.BindingContext as BillingReferencesModel)?.ClientProfile != null, "the billing references are asked for");
                // Skips billing references, which goes straight to the confirmation.
                host.OnMain(() => ((BillingReferencesModel)PopupNavigation.Instance.PopupStack.Last().BindingContext).DoBillRefsLaterCommand.Execute(null));
                var confirmation = Model<ConfirmationPageModel>(host);
                Assert.Equal(5005, confirmation.BookingNumber);
                var amended = host.Server.State.FindBooking(5005);
                Assert.Equal(later, amended.BookedFor);
                // Passengers, nameboard and reference all survive the amend, and only the time
                // changes.
                Assert.Equal(new[] { 101, 102 }, amended.Passengers.Select(p => p.ClientContactId));
                Assert.Equal("DOE", amended.Nameboard);
                Assert.Equal("Client visit", amended.YourReference);
                Assert.Equal(count, host.Server.State.Bookings.Count);

                host.OnMain(() => confirmation.ViewAllBookingsCommand.Execute(null));
                list = Model<ViewBookingsModel>(host);
                // IsAsap is mapped to MinValue so that an ASAP pickup fails the comparison.
                host.OnMain(() => Assert.Equal(inProgress, AppHost.Booking.IsAsap ? DateTime.MinValue : AppHost.Booking.PickupDateTime));
                host.OnMain(() => list.ViewBookingCommand.Execute(list.Bookings.First(b => b.BookingId == 5005)));
                booking = Model<MainPageModel>(host);
                // Confirms only the cancel question, so any other alert is declined.
                FormsAppCompatActivity.AlertAnswerer = alert => alert.Message == "Do you want to cancel this booking?";
                try
                {
                    host.OnMain(() => booking.CancelBookingCommand.Execute(null));
                    // Cancelling closes the booking and returns to the list.
                    Model<ViewBookingsModel>(host);
                }
                finally
                {
                    FormsAppCompatActivity.AlertAnswerer = null;
                }
                Assert.True(host.Server.State.FindBooking(5005).Canceled);
                // A cancelled booking moves to the end of the list.
                host.WaitUntil(() => list.Bookings.Last().BookingId == 5005 && list.Bookings.Last().Canceled, "the cancelled booking shows last");

                // A cancelled booking does not open.
                host.OnMain(() => list.ViewBookingCommand.Execute(list.Bookings.Last()));
                // Still on top, so nothing was pushed.
                host.OnMain(() => Assert.Same(list, Top().BindingContext));

                // Back on the booking screen, a passenger chosen there prices that screen alone.
                host.OnMain(() => list.BackButtonCommand.Execute(null));
                host.WaitUntil(() => Top() == null && !AppHost.Booking.PricingIsBusy, "the booking screen shows, priced");
                // Quotes are counted from here, so the passenger change must add exactly one.
                int quotes = host.Server.State.Quotes.Count;
                host.OnMain(() => AppHost.Booking.OpenPassengerPaymentCommand.Execute(null));
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.LastOrDefault()?.BindingContext is PassengerPaymentPageModel, "the passenger popup opens");
                host.OnMain(() => ((PassengerPaymentPageModel)PopupNavigation.Instance.PopupStack.Last().BindingContext).ConfirmCommand.Execute(null));
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0 && !AppHost.Booking.PricingIsBusy, "the booking screen is priced again");
                // Gives any extra quote time to arrive before counting.
                System.Threading.Thread.Sleep(300);
                Assert.Equal(quotes + 1, host.Server.State.Quotes.Count);

                // A logout reaches the booking screens still open: the closed amend screens no longer listen.
                FormsAppCompatActivity.AlertAnswerer = alert => alert.Message == AppResources.LogoutConfirmation;
                try
                {
                    host.OnMain(() => ((MenuModel)((NavigationPage)App.MainNavigationContainer.Master).CurrentPage.BindingContext).LogoutCommand.Execute(null));
                    // After logout the screen is repriced with no client profile.
                    host.WaitUntil(() => AppHost.Booking.FullClientProfile == null && !AppHost.Booking.PricingIsBusy, "the booking screen is priced for a guest");
                }
                finally
                {
                    FormsAppCompatActivity.AlertAnswerer = null;
                }
                System.Threading.Thread.Sleep(300);
                // One more quote for the guest, and none from the closed amend screens.
                Assert.Equal(quotes + 2, host.Server.State.Quotes.Count);
            }
        }

        [Fact]
        public void TrackingABookingFromTheListFollowsTheDriverOnTheMapAndCallsThem()
        {
            using (var host = StartAsJane())
            using (var console = new ConsoleCapture())
            {
                // Set before tracking opens, so the page gets this number.
                host.Server.State.FindBooking(5001).Driver.PhoneNumber = "+44 7700 900501";
                var tracking = Track(host, OpenBookings(host), 5001);
                var map = host.OnMain(() => Top().FindByName<Map>("map"));
                host.WaitUntil(() => tracking.Driver?.Name == "Mark Evans" && tracking.Status == "En-route" && tracking.ShowEta, "the driver is en route with an ETA");
                Assert.Equal("E-Class", tracking.Vehicle.Model);
                Assert.EndsWith("/driver/photo/1", tracking.DriverImageSource);
                // The ETA is either a time or DUE.
                Assert.Matches(@"^(\d\d:\d\d|DUE)$", tracking.Eta);
                Assert.StartsWith("Pickup: ", tracking.DescriptionText);
                // Pins are told apart by their Tag.
                host.WaitUntil(() => map.Pins.Any(p => (string)p.Tag == "driver") && map.Pins.Any(p => (string)p.Tag == "pickup"), "the car and the pickup are pinned");
                // Three or more points show the trail has grown with at least two moves.
                host.WaitUntil(() => map.Polylines.Count == 1 && map.Polylines[0].Positions.Count >= 3, "the trail grows as the car moves");
                host.OnMain(() =>
                {
                    // The camera target lies inside the bounding box of the pins.
                    var target = map.CameraPosition.Target;
                    Assert.InRange(target.Latitude, map.Pins.Min(p => p.Position.Latitude), map.Pins.Max(p => p.Position.Latitude));
                    Assert.InRange(target.Longitude, map.Pins.Min(p => p.Position.Longitude), map.Pins.Max(p => p.Position.Longitude));
                });
                // Longer timeout because arrival comes later in the run.
                host.WaitUntil(() => tracking.Status == "Arrived", "the driver arrives", 40);

                // With permission denied, no call intent is written.
                Permissions.UserAnswer = PermissionStatus.Denied;
                try
                {
                    host.OnMain(() => tracking.CallDriverCommand.Execute(null));
                    System.Threading.Thread.Sleep(300);
                    Assert.DoesNotContain("android.intent.action.CALL", console.ToString());
                    Permissions.UserAnswer = PermissionStatus.Granted;
                    host.OnMain(() => tracking.CallDriverCommand.Execute(null));
                    // The dialled number has its spaces removed.
                    host.WaitUntil(() => console.ToString().Contains("[device] intent android.intent.action.CALL tel:+447700900501"), "the driver is called");
                }
                finally
                {
                    Permissions.UserAnswer = PermissionStatus.Granted;
                    Permissions.Reset();
                }
            }
        }

        [Fact]
        public void ATrackingLinkAtStartAndTheConfirmationPageOpenTrackingOverServerSentEvents()
        {
            // Stored before start so the app opens as a returning install.
            AppHost.StoreSetting("getting_started", true);
            // Starts from a tracking link carrying a booking number and code.
            using (var host = AppHost.Start("driven://track/5002/M3R8TW", freshInstall: false))
            {
                var tracking = Model<TrackingPageModel>(host);
                host.WaitUntil(() => tracking.Status != null, "the driver's status shows");
                Assert.Equal("Sara Khan", tracking.Driver.Name);
                Assert.Matches(@"^En-route eta \d+ minutes$", tracking.Status);
                Assert.Equal("BMW 7 Series", tracking.Vehicle.Model);
                Assert.EndsWith("/driver/photo/2", tracking.DriverImageSource);
                Assert.StartsWith("Pickup: ", tracking.DescriptionText);
                // The ETA appears only after a later message.
                host.WaitUntil(() => tracking.ShowEta && System.Text.RegularExpressions.Regex.IsMatch(tracking.Eta, @"^\d\d:\d\d$"), "a rename message brings the ETA");
                // On arrival the ETA is cleared to an empty string.
                host.WaitUntil(() => tracking.Status == "Arrived" && tracking.Eta == "", "the driver arrives", 40);
                Close(host, tracking);

                // The confirmation is pushed directly, so no booking has to be made.
                host.OnMain(() => App.MainNavigationContainer.PushPage(FreshPageModelResolver.ResolvePageModel<ConfirmationPageModel>(
                    new BookingConfirmationInit { BookingNumber = 5002, UniqueCode = "M3R8TW", CanTrack = true }), true));
                var confirmation = Model<ConfirmationPageModel>(host);
                host.OnMain(() => confirmation.TrackBookingCommand.Execute(null));
                tracking = Model<TrackingPageModel>(host);
                host.WaitUntil(() => tracking.Driver?.Name == "Sara Khan", "the driver shows");
                Close(host, tracking);

                // The confirmation's list of bookings opens over the booking screen and closes back to it.
                host.OnMain(() => confirmation.ViewAllBookingsCommand.Execute(null));
                var list = Model<ViewBookingsModel>(host);
                host.OnMain(() => list.BackButtonCommand.Execute(null));
                host.WaitUntil(() => Top() == null, "the list closes");
            }
        }

        [Fact]
        public void WebSocketBookingMessagesSetTheStatusAndTheStopInFocus()
        {
            using (var host = StartAsJane())
            {
                var state = host.Server.State;
                state.Settings.TrackingStepSeconds = 60;
                state.FindBooking(5002).UseNewTrackingAPI = true;
                var list = OpenBookings(host);
                // Each tuple holds a step, the status expected at it, and the prefix of the stop
                // description.
                foreach (var (step, status, description) in new[] { (0, "En-route", "Pickup: "), (3, "Arrived", "Pickup: "), (4, "POB", "Next stop: "), (8, "POB", "Dropoff: "), (11, "Dropped", "Dropoff: ") })
                {
                    // Backdating the run puts the server at the step. For example, step 4 starts
                    // 241 seconds ago, which gives POB with the next stop.
                    state.TrackingRuns[5002] = DateTime.Now.AddSeconds(-60 * step - 1);
                    var tracking = Track(host, list, 5002);
                    // The ETA shows only at step 0, while the driver is en route.
                    host.WaitUntil(() => tracking.Status == status && tracking.DescriptionText?.StartsWith(description) == true && tracking.ShowEta == (step == 0),
                        $"step {step} shows {status}, {description}");
                    Close(host, tracking);
                }
            }
        }

        [Fact]
        public void TrackingComesBackAfterTheServerDropsTheConnection()
        {
            using (var host = StartAsJane())
            {
                var state = host.Server.State;
                var list = OpenBookings(host);
                foreach (int id in new[] { 5001, 5002 })
                {
                    // Ten minutes back, the run is over, so the drive shows as Dropped.
                    state.TrackingRuns[id] = DateTime.Now.AddMinutes(-10);
                    var tracking = Track(host, list, id);
                    int drivers = 0;
                    // Counts Driver updates. A new Driver after the drop shows the feed has come
                    // back.
                    tracking.PropertyChanged += (sender, e) => drivers += e.PropertyName == nameof(TrackingPageModel.Driver) ? 1 : 0;
                    host.WaitUntil(() => tracking.Status == "Dropped", "the drive is shown");
                    int before = drivers;
                    state.DropTracking();
                    // Allows 15 seconds for the reconnect.
                    host.WaitUntil(() => drivers > before, "the feed comes back with the booking", 15);
                    Close(host, tracking);
                }
            }
        }

        [Fact]
        public void ComingBackAfterTwoMinutesWithABookingInProgressAsksToClearIt()
        {
            AppHost.StoreSetting("getting_started", true);
            using (var host = AppHost.Start(freshInstall: false))
            {
                host.WaitUntil(() => Xamarin.Forms.Application.Current.MainPage is MasterDetailNavContainer, "the booking screen shows");
                var booking = host.OnMain(() => (MainPageModel)((NavigationPage)App.MainNavigationContainer.Detail).CurrentPage.BindingContext);
                // Set through reflection because the field is private and static.
                var started = typeof(App).GetField("BackgroundStarted", BindingFlags.NonPublic | BindingFlags.Static);
                var instrumentation = new Instrumentation();
                // Pauses the activity, backdates the background start by the given minutes, then
                // resumes, as if the app had been away that long.
                void AwayAndBack(double minutes) => host.OnMain(() =>
                {
                    instrumentation.CallActivityOnPause(host.Activity);
                    started.SetValue(null, DateTime.Now.AddMinutes(-minutes));
                    instrumentation.CallActivityOnResume(host.Activity);
                });
                FormsAppCompatActivity.AlertAnswerer = alert => true;
                try
                {
                    // Three minutes away with no booking in progress raises no alert.
                    AwayAndBack(3);
                    host.OnMain(() => booking.PickupDateTime = DateTime.Now.AddDays(1));
                    // 1.9 minutes is too short, so nothing is asked even with a booking in
                    // progress.
                    AwayAndBack(1.9);
                    // A popup is left open so the later clearing can be shown to close it.
                    host.OnMain(() => App.MainNavigationContainer.PushPopup(App.MainNavigationContainer.ResolvePageModelForPopup<LoginPageModel>(), false));
                    System.Threading.Thread.Sleep(300);
                    Assert.Empty(FormsAppCompatActivity.Alerts);
                    Assert.True(booking.CheckForBookingProgress());

                    // Exactly 2 minutes is enough. The answerer confirms, so the booking in
                    // progress is cleared and the popup stack is emptied.
                    AwayAndBack(2);
                    host.WaitUntil(() => !booking.CheckForBookingProgress(), "the booking in progress is cleared");
                    Assert.Equal(AppResources.ConfirmBookingProgressClear, Assert.Single(FormsAppCompatActivity.Alerts).Message);
                    Assert.Empty(PopupNavigation.Instance.PopupStack);
                }
                finally
                {
                    FormsAppCompatActivity.AlertAnswerer = null;
                }
            }
        }
    }
}
