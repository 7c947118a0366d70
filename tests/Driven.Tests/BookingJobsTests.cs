/*
 * Drives the booking screen's page models through whole journeys and checks both the screen and
 * the bookings the server records. Each test starts an AppHost, runs commands on the UI thread
 * through OnMain, and polls with WaitUntil, because popups, prices and bookings arrive
 * asynchronously. The helpers chain popups in the order the app requires: pick addresses, wait for
 * prices, choose a vehicle, then book through the billing-references popup to a confirmation page.
 * Tests share process-wide state, namely the PopupNavigation stack and the FormsAppCompatActivity
 * alert list and answerer, so each start clears leftover popups and any test that sets the
 * answerer resets it.
 */
using System;
using System.Linq;
using DashboardModels;
using Driven.PageModels;
using Driven.Service;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Driven.Tests
{
    /// <summary>
    /// The booking screen's jobs, from the app's start against the server stand-in,
    /// through the commands the pages bind.
    /// </summary>
    public class BookingJobsTests
    {
        /// <summary>
        /// Read from AppHost on every access, so the helpers always reach the model of the current
        /// start rather than one held from an earlier test.
        /// </summary>
        private static MainPageModel Booking => AppHost.Booking;
        /// <summary>Starts past the introduction, as a guest or with Jane's login stored, with no popup left from an earlier test.</summary>
        private static AppHost Start(bool signedIn, DashboardApi.RunningServer server = null)
        {
            // A null email starts without a stored login. Tests that seed accounts or billing
            // references before the app starts pass their own server; the rest pass null.
            var host = AppHost.StartReturning(signedIn ? AppHost.Email : null, server: server);
            // The popup stack is a singleton that outlives any one app start, so a popup left by
            // an earlier test would otherwise be taken by Popup<T> as the current one. Popping
            // without animation returns quickly.
            host.OnMain(() => PopupNavigation.Instance.PopAllAsync(false));
            // The first waypoint is filled once the app has placed the pickup. When signed in, the
            // wait also covers the profile, because later steps read FullClientProfile and rely on
            // account pricing.
            host.WaitUntil(() => Booking.Waypoints[0].Waypoint != null && (!signedIn || Booking.FullClientProfile != null), "the pickup is the current position");
            return host;
        }

        /// <summary>The model of the popup on top, once it is of type T.</summary>
        private static T Popup<T>(AppHost host) where T : class
        {
            T model = null;
            // Only the top popup is inspected, so a T beneath another popup is not found. The
            // assignment inside the predicate keeps the match for the return, and a top popup of
            // another type yields null and keeps the wait going.
            host.WaitUntil(() => (model = PopupNavigation.Instance.PopupStack.LastOrDefault()?.BindingContext as T) != null, typeof(T).Name + " is open");
            return model;
        }

        /// <summary>Opens the address popup for a stop, searches and picks the result named.</summary>
        internal static void ChooseAddress(AppHost host, int stop, string search)
        {
            // The stop number is 1-based: stop 2 is Waypoints[1], the drop-off.
            host.OnMain(() => Booking.ChangeAddressCommand.Execute(Booking.Waypoints[stop - 1]));
            var address = Popup<AddressPageModel>(host);
            // Setting SearchText is what starts the search. Results come later, which is why the
            // next step waits for them instead of reading them at once.
            host.OnMain(() => address.SearchText = search);
            host.WaitUntil(() => address.SearchResults?.Count > 0, "search results for " + search);
            // The first result is always taken, so the search text must place the wanted result
            // first.
            host.OnMain(() => address.SearchResultSelectedCommand.Execute(address.SearchResults[0]));
            // The check is against the booking screen's waypoint, not the popup, so it confirms
            // the screen took the choice. The comparison with true treats a missing waypoint or
            // description as not yet done.
            host.WaitUntil(() => Booking.Waypoints[stop - 1].Waypoint?.Description?.Contains(search) == true, "stop " + stop + " is " + search);
        }

        private static void ChooseVehicle(AppHost host, int classId)
        {
            // The vehicle list is opened only after VehicleSelectionEnabled turns on, that is,
            // once the screen's prices have arrived.
            host.WaitUntil(() => Booking.VehicleSelectionEnabled, "prices are in");
            host.OnMain(() => Booking.OpenVehicleSelectionCommand.Execute(null));
            var vehicles = Popup<VehicleSelectionPageModel>(host);
            host.WaitUntil(() => vehicles.VehiclesAndPrices?.Count > 0, "vehicles are listed");
            // Selecting and choosing are separate commands. The wait that follows makes sure the
            // option is marked selected before ChooseVehicleCommand acts on it. First throws if
            // the class is not listed, which fails the test at once.
            host.OnMain(() => vehicles.VehicleOptionSelectedCommand.Execute(vehicles.VehiclesAndPrices.First(v => v.VehicleClassId == classId)));
            host.WaitUntil(() => vehicles.VehiclesAndPrices.First(v => v.VehicleClassId == classId).IsSelected, "the vehicle is selected");
            host.OnMain(() => vehicles.ChooseVehicleCommand.Execute(null));
            // The choice has taken effect only once the booking screen's VehicleOption carries the
            // requested class id.
            host.WaitUntil(() => Booking.VehicleOption?.VehicleClassId == classId, "the vehicle is chosen");
        }

        /// <summary>
        /// The confirmation is a NavigationPage pushed onto the modal stack, not a popup. The
        /// property is null when the top modal is not a NavigationPage or its page is bound to
        /// another model. Tests use that null to tell when the confirmation has closed.
        /// </summary>
        private static ConfirmationPageModel Confirmation => (Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() as NavigationPage)?.CurrentPage.BindingContext as ConfirmationPageModel;

        /// <summary>Books what the screen holds, billing references later, and waits for the confirmation.</summary>
        private static ConfirmationPageModel Book(AppHost host)
        {
            // A signed-in booking opens the billing-references popup before anything is sent. The
            // default account has two references, so the wait below expects a count of 2.
            host.OnMain(() => Booking.BookCommand.Execute(null));
            var refs = Popup<BillingReferencesModel>(host);
            host.WaitUntil(() => refs.BillingRefs?.Count == 2, "the billing references show");
            // Deferring the references sends the booking with BillingRefsLater set, as the first
            // test asserts on the server's record.
            host.OnMain(() => refs.DoBillRefsLaterCommand.Execute(null));
            host.WaitUntil(() => Confirmation != null, "the confirmation shows");
            // The model is read on the UI thread, after the wait has seen it, and returned so
            // callers can compare its numbers with the server's booking.
            return host.OnMain(() => Confirmation);
        }

        [Fact]
        public void AGuestSignsInAndBooksFromTheCurrentPositionToASearchedAddress()
        {
            // Starting without a login takes the guest path, where booking first offers a login.
            using (var host = Start(signedIn: false))
            {
                // With no address chosen, the pickup follows the device position, so its mode is
                // CurrentLocation.
                Assert.Equal(Models.WaypointMode.CurrentLocation, host.OnMain(() => Booking.Waypoints[0].Mode));
                ChooseAddress(host, 2, "Paddington");
                // A drawn route needs both a description and exactly one polyline for the two
                // stops.
                host.WaitUntil(() => Booking.RouteDescription != null && Booking.Polylines.Count == 1, "the route is drawn");
                ChooseVehicle(host, 62);
                // As a guest, Book opens the login offer instead of the billing references.
                host.OnMain(() => Booking.BookCommand.Execute(null));
                var offer = Popup<LoginPageModel>(host);
                host.OnMain(() => offer.LoginNowCommand.Execute(null));
                var login = Popup<LoginNowPageModel>(host);
                // The credentials match the account seeded on the server. The login popup's
                // command signs in and returns to the booking screen.
                host.OnMain(() => { login.EmailAddress = "jane.doe@example.com"; login.Password = "Driven123!"; login.LoginNowCommand.Execute(null); });
                host.WaitUntil(() => Booking.FullClientProfile != null, "the booking screen has Jane's profile");
                // The journey built before the login is still on the screen, so a booking counts
                // as in progress.
                Assert.True(host.OnMain(() => Booking.CheckForBookingProgress()));

                // The screen is waited on until it holds a vehicle option again, so that Book
                // below has something to price and send.
                host.WaitUntil(() => Booking.VehicleOption != null, "the vehicle is priced again");
                var confirmation = Book(host);
                // Bookings are appended, so Last is the one just made by this journey.
                var booking = host.Server.State.Bookings.Last();
                Assert.Equal(booking.BookingId, confirmation.BookingNumber);
                Assert.Equal(101, booking.BookerId);
                Assert.Equal(62, booking.VehicleClassId);
                Assert.True(booking.BillingRefsLater);
                // The pickup description comes from the current position and the drop-off from the
                // searched result, in stop order.
                Assert.Equal(new[] { "The Savoy", "Paddington Station" }, booking.Waypoints.Select(w => w.Description));
                // A confirmed booking leaves nothing in progress on the screen.
                Assert.False(host.OnMain(() => Booking.CheckForBookingProgress()));
            }
        }

        [Fact]
        public void AnAddressComesFromTheAddressBookTabNearbyPlacesOrTheCurrentPosition()
        {
            using (var host = Start(signedIn: true))
            {
                host.OnMain(() => Booking.ChangeAddressCommand.Execute(Booking.Waypoints[0]));
                var address = Popup<AddressPageModel>(host);
                // Nearby places and the address book load separately. The wait covers the address
                // list, the nearby results and the loading flag together, so the assertions below
                // see both tabs filled.
                host.WaitUntil(() => address.MyAddresses != null && address.NearbySearchResults?.Count > 0 && !address.AddressBookIsLoading, "nearby places and the address book load");
                // The popup was opened from the booking screen, not for a passenger, which sets
                // NoPassengerView.
                Assert.True(address.NoPassengerView);
                // The personal entries and the company entries come back as separate lists, each
                // in the order asserted here.
                Assert.Equal(new[] { "Office", "Home" }, address.MyStoredAddresses.Select(a => a.Nickname));
                Assert.Equal(new[] { "Head office" }, address.MyCompanyAddresses.Select(a => a.Nickname));
                // The address-book tab's select command belongs to its view, not to the popup's
                // model. The test therefore moves the carousel to position 1 and reads the view
                // from the carousel named cvControl in the top popup.
                var tab = host.OnMain(() =>
                {
                    address.ChangePosition.Execute(1);
                    var carousel = PopupNavigation.Instance.PopupStack.Last().FindByName<CarouselView.FormsPlugin.Abstractions.CarouselViewControl>("cvControl");
                    return (Views.MyAddressesView)carousel.Content;
                });
                host.OnMain(() => tab.MyAddressSelectedCommand.Execute(address.MyStoredAddresses[0]));
                // Picking a stored address both fills the pickup and closes the popup, so the wait
                // checks the description and an empty popup stack together.
                host.WaitUntil(() => Booking.Waypoints[0].Waypoint?.Description == "1 Canada Square" && PopupNavigation.Instance.PopupStack.Count == 0, "the pickup is the office and the popup is closed");
                // A pickup chosen from the address book stops following the device position, so
                // its mode becomes Address.
                Assert.Equal(Models.WaypointMode.Address, host.OnMain(() => Booking.Waypoints[0].Mode));

                host.OnMain(() => Booking.ChangeAddressCommand.Execute(Booking.Waypoints[1]));
                address = Popup<AddressPageModel>(host);
                host.WaitUntil(() => address.NearbySearchResults?.Count > 0, "nearby places load");
                // Nearby places are picked with the recent-location command. The first one becomes
                // the drop-off.
                host.OnMain(() => address.RecentLocationSelectedCommand.Execute(address.NearbySearchResults[0]));
                host.WaitUntil(() => Booking.Waypoints[1].Waypoint?.Description == "The Savoy", "the drop-off is the nearby place");

                host.OnMain(() => Booking.ChangeAddressCommand.Execute(Booking.Waypoints[0]));
                address = Popup<AddressPageModel>(host);
                // The pickup goes back to following the device, restoring both the description
                // seen at start and the CurrentLocation mode.
                host.OnMain(() => address.UseCurrentLocationCommand.Execute(null));
                host.WaitUntil(() => Booking.Waypoints[0].Waypoint?.Description == "The Savoy" && Booking.Waypoints[0].Mode == Models.WaypointMode.CurrentLocation, "the pickup is the current position again");
            }
        }

        [Fact]
        public void ASearchWaitsForTypingToPauseAndShowsTheLatestTerm()
        {
            using (var host = Start(signedIn: false))
            {
                host.OnMain(() => Booking.ChangeAddressCommand.Execute(Booking.Waypoints[1]));
                var address = Popup<AddressPageModel>(host);
                host.OnMain(() => address.SearchText = "Sav");
                // After 400 ms of no further typing, the results are still null, so the search has
                // not yet run for the first term.
                System.Threading.Thread.Sleep(400);
                Assert.Null(host.OnMain(() => address.SearchResults));
                // The second term replaces the first before any search has landed.
                host.OnMain(() => address.SearchText = "King");
                host.WaitUntil(() => address.SearchResults?.Count > 0, "search results show");
                // Every result holds the latest term, which shows the earlier search did not
                // overwrite it. ToList copies the collection on the UI thread before it is checked
                // here.
                Assert.All(host.OnMain(() => address.SearchResults.ToList()), r => Assert.Contains("King", r.Name));
            }
        }

        [Fact]
        public void AStopGetsInstructionsAnotherDropOffIsAddedAndOneRemovedForALaterPickup()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                // The edit popup works on the stop's own waypoint, so an instruction typed there
                // is kept after the popup is closed with back.
                host.OnMain(() => Booking.EditWaypointCommand.Execute(Booking.Waypoints[0]));
                var edit = Popup<EditAddressModel>(host);
                host.OnMain(() => edit.Waypoint.PickupInstruction = "Main entrance");
                host.OnMain(() => edit.BackButtonCommand.Execute(null));

                host.OnMain(() => Booking.EditWaypointCommand.Execute(Booking.Waypoints[1]));
                edit = Popup<EditAddressModel>(host);
                // Adding a drop-off inserts the new stop at once, before any address is chosen,
                // and opens the address popup for it. The count is already 3 when the popup
                // appears.
                host.OnMain(() => edit.AddAdditionalDropOffCommand.Execute(null));
                var address = Popup<AddressPageModel>(host);
                Assert.Equal(3, host.OnMain(() => Booking.Waypoints.Count));
                host.OnMain(() => address.SearchText = "King's Cross");
                host.WaitUntil(() => address.SearchResults?.Count > 0, "search results");
                host.OnMain(() => address.SearchResultSelectedCommand.Execute(address.SearchResults[0]));
                // The new stop is the third, at index 2; the earlier drop-off stays at index 1.
                host.WaitUntil(() => Booking.Waypoints[2].Waypoint?.Description == "King's Cross Station", "the third stop is King's Cross");

                host.OnMain(() => Booking.EditWaypointCommand.Execute(Booking.Waypoints[1]));
                edit = Popup<EditAddressModel>(host);
                // CanDelete is true for this middle stop. Deleting it leaves the pickup and the
                // new drop-off.
                Assert.True(edit.CanDelete);
                host.OnMain(() => edit.DeleteWaypointCommand.Execute(null));
                host.WaitUntil(() => Booking.Waypoints.Count == 2, "the middle stop is removed");
                // Ten o'clock tomorrow is sent unchanged; the server's BookedFor must equal it
                // exactly.
                var later = DateTime.Today.AddDays(1).AddHours(10);
                host.OnMain(() => Booking.PickupDateTime = later);
                ChooseVehicle(host, 62);
                Book(host);
                var booking = host.Server.State.Bookings.Last();
                Assert.Equal(later, booking.BookedFor);
                Assert.Equal(new[] { "The Savoy", "King's Cross Station" }, booking.Waypoints.Select(w => w.Description));
                // The instruction typed at the start of the test travels with the pickup into the
                // booking.
                Assert.Equal("Main entrance", booking.Waypoints[0].PickupInstruction);
            }
        }

        [Fact]
        public void AnAirportPickupTakesItsFlightAndTheTimeFromTheLandingPlusTheDelay()
        {
            using (var host = Start(signedIn: true))
            {
                host.OnMain(() => Booking.ChangeAddressCommand.Execute(Booking.Waypoints[0]));
                var address = Popup<AddressPageModel>(host);
                host.OnMain(() => address.SearchText = "Heathrow");
                // Only results from the airport search open the flight popup, so the wait holds
                // until one of that source is listed.
                host.WaitUntil(() => address.SearchResults?.Any(r => r.Source == AddressSearchResultSource.AirportSearch) == true, "the airport is found");
                host.OnMain(() => address.SearchResultSelectedCommand.Execute(address.SearchResults.First(r => r.Source == AddressSearchResultSource.AirportSearch)));
                var flight = Popup<FlightSearchModel>(host);
                // The flight search date defaults to today.
                Assert.Equal(DateTime.Today, host.OnMain(() => flight.Date.Date));
                host.OnMain(() => { flight.FlightCode = "BA117"; flight.SearchFlightCommand.Execute(null); });
                // The popup's PageMode reaches 2 once the flight is found, as the wait message
                // states.
                host.WaitUntil(() => flight.PageMode == 2, "the flight is found");
                // Delay index 2 adds 30 minutes to the landing time. For example, a landing at
                // 14:05 gives a pickup of 14:35, as the next assertion checks.
                host.OnMain(() => { flight.AddPickupDelayCommand.Execute(null); flight.PickupDelaySelectedIndex = 2; flight.SelectFlightCommand.Execute(null); });
                host.WaitUntil(() => Booking.Waypoints[0].Mode == Models.WaypointMode.Flight, "the pickup is the flight");
                var arrival = host.OnMain(() => flight.SingleResult.Flight.ArrivalTime);
                Assert.Equal(arrival.AddMinutes(30), host.OnMain(() => Booking.PickupDateTime));
                // A flight pickup takes its time from the landing, so the booking is no longer
                // ASAP and the user cannot change the date and time.
                Assert.False(host.OnMain(() => Booking.IsAsap));
                Assert.False(host.OnMain(() => Booking.CheckIfUserCanChangeDateTime()).Result);

                // The flight changed from the stop's edit popup; an instruction typed after it is the stop's.
                host.OnMain(() => Booking.EditWaypointCommand.Execute(Booking.Waypoints[0]));
                var edit = Popup<EditAddressModel>(host);
                host.OnMain(() => edit.OpenFlightSearchCommand.Execute(null));
                flight = Popup<FlightSearchModel>(host);
                // Searching for the next day replaces the flight. Delay index 1 adds 15 minutes,
                // which the server later records as HoldOffMinutes.
                host.OnMain(() => { flight.Date = DateTime.Today.AddDays(1); flight.FlightCode = "BA117"; flight.SearchFlightCommand.Execute(null); });
                host.WaitUntil(() => flight.PageMode == 2, "the flight is found");
                host.OnMain(() => { flight.AddPickupDelayCommand.Execute(null); flight.PickupDelaySelectedIndex = 1; flight.SelectFlightCommand.Execute(null); });
                arrival = host.OnMain(() => flight.SingleResult.Flight.ArrivalTime);
                // Both the still-open edit popup and the booking screen pick up the changed
                // flight. For example, a landing at 09:40 gives a pickup of 09:55.
                host.WaitUntil(() => edit.FlightCode == "BA117" && Booking.PickupDateTime == arrival.AddMinutes(15), "the edit popup and the screen have the changed flight");
                // The instruction is typed after the flight change, and the assertions below show
                // it is saved on the pickup.
                host.OnMain(() => { edit.Waypoint.PickupInstruction = "Meet at arrivals"; edit.BackButtonCommand.Execute(null); });
                ChooseAddress(host, 2, "Paddington");
                ChooseVehicle(host, 62);
                Book(host);
                var pickup = host.Server.State.Bookings.Last().Waypoints[0];
                Assert.Equal(15, pickup.HoldOffMinutes);
                Assert.Equal("Meet at arrivals", pickup.PickupInstruction);
                // Closing the confirmation returns to the booking screen with its journey, ready
                // for the next step.
                host.OnMain(() => Confirmation.BackButtonCommand.Execute(null));
                host.WaitUntil(() => Confirmation == null, "the confirmation closes");

                host.OnMain(() => Booking.ChangeAddressCommand.Execute(Booking.Waypoints[1]));
                address = Popup<AddressPageModel>(host);
                host.OnMain(() => address.SearchText = "Heathrow");
                host.WaitUntil(() => address.SearchResults?.Any(r => r.Source == AddressSearchResultSource.AirportSearch) == true, "the airport is found");
                host.OnMain(() => address.SearchResultSelectedCommand.Execute(address.SearchResults.First(r => r.Source == AddressSearchResultSource.AirportSearch)));
                flight = Popup<FlightSearchModel>(host);
                // Skipping the flight search still takes the airport, but in the mode for an
                // airport without flight details, and closes the popup.
                host.OnMain(() => flight.SkipFlightSearchCommand.Execute(null));
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, "the flight search closes");
                Assert.Equal(Models.WaypointMode.AirportNoFlightDetails, host.OnMain(() => Booking.Waypoints[1].Mode));
            }
        }

        [Fact]
        public void AVehicleThePassengerCannotUsuallyBookAsksFirst()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                host.WaitUntil(() => Booking.VehicleSelectionEnabled, "prices are in");
                host.OnMain(() => Booking.OpenVehicleSelectionCommand.Execute(null));
                var vehicles = Popup<VehicleSelectionPageModel>(host);
                // The server's default price list has six classes. Waiting for all six makes sure
                // the class looked up below is present.
                host.WaitUntil(() => vehicles.VehiclesAndPrices?.Count == 6, "six classes are listed");
                host.OnMain(() => vehicles.VehicleOptionSelectedCommand.Execute(vehicles.VehiclesAndPrices.First(v => v.VehicleClassId == 370010)));
                // The button text follows the selection: "CHOOSE " plus the class's single-line
                // name in upper case. Matching it shows the selection has reached the popup.
                host.WaitUntil(() => vehicles.ChooseVehicleText == "CHOOSE " + vehicles.VehiclesAndPrices.First(v => v.VehicleClassId == 370010).VehicleNameSingleLine.ToUpper(), "the S-Class is selected");
                host.OnMain(() => vehicles.ChooseVehicleCommand.Execute(null));
                // Choosing this class asks for confirmation first, in a dialog titled VEHICLE
                // TYPE, instead of taking effect directly.
                var dialog = Popup<ConfirmationDialogPopupModel>(host);
                Assert.Equal("VEHICLE TYPE", dialog.Config.Title);
                // Accepting the dialog completes the choice and closes both the dialog and the
                // vehicle list.
                host.OnMain(() => dialog.PositiveAction.Execute(null));
                host.WaitUntil(() => Booking.VehicleOption?.VehicleClassId == 370010 && PopupNavigation.Instance.PopupStack.Count == 0, "the S-Class is chosen and the dialogs close");
                // The price text is the currency symbol followed by the total with two decimals.
                // For example, a total of 42.5 shows as the symbol followed by 42.50.
                Assert.Equal(host.OnMain(() => Booking.VehicleOption.Detail.CurrencySymbol + Booking.VehicleOption.Detail.Total.ToString("0.00")), host.OnMain(() => Booking.PriceText));
            }
        }

        [Fact]
        public void APassengerIsChosenWithNameboardAndCopyOrAddedAsNew()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                host.OnMain(() => Booking.OpenPassengerPaymentCommand.Execute(null));
                var passenger = Popup<PassengerPaymentPageModel>(host);
                host.OnMain(() => passenger.SearchableListCommand.Execute(null));
                var list = Popup<SearchableListPopupModel>(host);
                host.OnMain(() => list.SearchText = "john");
                // The filter must leave exactly one entry, otherwise Single throws. Setting
                // SelectedItem is what picks the passenger.
                host.OnMain(() => list.SelectedItem = list.DisplayList.Single());
                host.WaitUntil(() => passenger.SelectedPassenger?.FirstName == "John", "John is chosen");
                // The option to copy the passenger appears once a passenger is chosen.
                Assert.True(passenger.ShowCCPassengerOption);
                // The nameboard is set on the popup's client profile and the copy flag on the
                // popup. The booking below carries both.
                host.OnMain(() => { passenger.ClientProfile.Nameboard = "MR SMITH"; passenger.CCPassengerConfirmation = true; passenger.ConfirmCommand.Execute(null); });
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, "the passenger popup closes");
                ChooseVehicle(host, 62);
                Book(host);
                var booking = host.Server.State.Bookings.Last();
                // The booking's passenger name is first and second name joined by a space.
                Assert.Equal("John Smith", booking.PassengerName);
                Assert.Equal("MR SMITH", booking.Nameboard);
                Assert.True(booking.Passengers.Single().CCConfirmationToPassenger);
                host.OnMain(() => Confirmation.BackButtonCommand.Execute(null));
                host.WaitUntil(() => Confirmation == null, "the confirmation closes");

                ChooseAddress(host, 2, "Paddington");
                host.OnMain(() => Booking.OpenPassengerPaymentCommand.Execute(null));
                passenger = Popup<PassengerPaymentPageModel>(host);
                host.OnMain(() => passenger.SearchableListCommand.Execute(null));
                list = Popup<SearchableListPopupModel>(host);
                // The entry with the first name Other does not select a passenger; it opens the
                // popup for adding a new one.
                host.OnMain(() => list.SelectedItem = list.DisplayList.Cast<ClientPassenger>().Single(p => p.FirstName == "Other"));
                var newPassenger = Popup<NewPassengerPageModel>(host);
                host.OnMain(() => { newPassenger.Passenger.FirstName = "Ada"; newPassenger.Passenger.SecondName = "Lovelace"; newPassenger.Passenger.Email = "ada@example.com"; newPassenger.SavePassengerCommand.Execute(null); });
                // Saving the new passenger makes it the selected one in the passenger popup, which
                // is then confirmed as usual.
                host.WaitUntil(() => passenger.SelectedPassenger?.FirstName == "Ada", "the new passenger is chosen");
                host.OnMain(() => passenger.ConfirmCommand.Execute(null));
                ChooseVehicle(host, 62);
                Book(host);
                Assert.Equal("Ada Lovelace", host.Server.State.Bookings.Last().PassengerName);
            }
        }

        [Fact]
        public void ThePaymentOptionChosenIsTheBookingsAndACardOnlyWhenThereIsOne()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                // The account's profile starts with Account as the payment option.
                Assert.Equal(Models.PaymentOptionSelection.Account, host.OnMain(() => Booking.FullClientProfile.PaymentOptionChosen));
                host.OnMain(() => Booking.OpenPaymentOptionsCommand.Execute(null));
                var payment = Popup<PaymentOptionsPageModel>(host);
                // Selecting the business card leaves Account in place, since this account has no
                // business card. That matches the test's rule that a card is taken only when one
                // exists.
                host.OnMain(() => payment.SelectPaymentOptionCommand.Execute(Models.PaymentOptionSelection.BusinessCard));
                Assert.Equal(Models.PaymentOptionSelection.Account, payment.PaymentOptionChosen);
                host.OnMain(() => payment.SelectPaymentOptionCommand.Execute(Models.PaymentOptionSelection.PersonalCard));
                // Using the personal card closes the popup and sets the payment option the booking
                // later carries.
                host.OnMain(() => payment.UsePaymentOptionCommand.Execute(null));
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, "the payment popup closes");
                ChooseVehicle(host, 62);
                host.OnMain(() => Booking.BookCommand.Execute(null));
                var refs = Popup<BillingReferencesModel>(host);
                host.WaitUntil(() => refs.BillingRefs?.Count == 2, "the billing references show");
                // Paying by personal card makes the booking personal. The personal switch is shown
                // and on, and the references are hidden.
                Assert.True(refs.ShowPersonalBookingOption && refs.IsPersonalBooking && !refs.ShowBillingReferences);
                // Switching personal off shows the references and the enter-later button;
                // switching it back hides them again.
                host.OnMain(() => refs.ToggleIsPersonalCommand.Execute(null));
                Assert.True(refs.ShowBillingReferences && refs.ShowEnterLaterButton);
                host.OnMain(() => refs.ToggleIsPersonalCommand.Execute(null));
                // Saving while personal confirms the booking without asking for the hidden
                // references. The server records the booker's personal card.
                host.OnMain(() => refs.SaveBillRefsCommand.Execute(null));
                host.WaitUntil(() => Confirmation != null, "the personal booking is confirmed without its hidden references");
                Assert.Equal(PaymentOptionLookup.BookersPersonalCard, host.Server.State.Bookings.Last().PaymentOption);
            }
        }

        [Fact]
        public void AddingACardAsksTheServerForASetupIntentAndHandsItToTheCardControl()
        {
            using (var host = Start(signedIn: true))
            {
                host.OnMain(() => Booking.OpenPaymentOptionsCommand.Execute(null));
                var payment = Popup<PaymentOptionsPageModel>(host);
                host.OnMain(() => payment.AddBusinessCard.Execute(null));
                var card = Popup<AddNewCardModel>(host);
                var account = host.Server.State.FindAccount("jane.doe@example.com");
                // The setup-intent secret is held in a private field, so it is read through
                // reflection. Renaming that field breaks this test.
                var secret = typeof(AddNewCardModel).GetField("clientSecret", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Opening the card popup makes exactly one setup-intent request for the account
                // and stores its secret on the model.
                host.WaitUntil(() => account.SetupIntentSecrets.Count == 1 && secret.GetValue(card) != null, "a setup intent is started and its secret handed to the screen");
                string requested = null;
                host.OnMain(() =>
                {
                    var control = PopupNavigation.Instance.PopupStack.Last().FindByName<Controls.StripeCardInputWidget>("StripeInputWidget");
                    // The card control raises PaymentMethodIdRequested with the secret it is
                    // given. The handler keeps that value for the assertion below.
                    control.PaymentMethodIdRequested += (sender, secret) => requested = secret;
                    card.NameOnCard = "J DOE";
                    // The command receives the control it must hand the secret to, together with
                    // the name typed on the card.
                    card.SaveCardCommand.Execute(control);
                });
                // The secret passed to the control is the first one the server issued for the
                // account.
                Assert.Equal(account.SetupIntentSecrets[0], requested);
                // After handing the secret over, the model stays in its saving state.
                Assert.True(card.IsSaving);
            }
        }

        [Fact]
        public void BillingReferencesAreTypedPickedFromAListAndSearchedForInALongOne()
        {
            // The server is started before the app so a third reference, a searchable list, can be
            // added to the profile first. The popup below therefore lists three references.
            var server = DashboardApi.Server.Start(0);
            server.State.FindAccount("jane.doe@example.com").Profile.BillingReferences.Add(new BillingReference
            {
                Index = 3, Level = 3, Name = "Project", Type = BillingReferenceType.ListSearch,
                Listing = new System.Collections.Generic.List<BillingRefListing> { new BillingRefListing { Id = 31, Code = "P31", Name = "Launch" }, new BillingRefListing { Id = 32, Code = "P32", Name = "Roadshow" } }
            });
            using (var host = Start(signedIn: true, server: server))
            {
                ChooseAddress(host, 2, "Paddington");
                ChooseVehicle(host, 62);
                host.OnMain(() => Booking.BookCommand.Execute(null));
                var refs = Popup<BillingReferencesModel>(host);
                host.WaitUntil(() => refs.BillingRefs?.Count == 3, "the billing references show");
                // Paying by account shows the references and the enter-later button but not the
                // personal-booking switch.
                Assert.True(refs.ShowBillingReferences && refs.ShowEnterLaterButton && !refs.ShowPersonalBookingOption);
                host.OnMain(() =>
                {
                    // Each kind of reference is filled its own way: the first is typed, the second
                    // is picked from its list by code, and the third opens a searchable list.
                    refs.BillingRefs[0].Capture = "CC-42";
                    refs.BillingRefs[1].ListCapture = refs.BillingRefs[1].Listing.Single(l => l.Code == "SAL");
                    refs.BillingRefs[2].SearchableListCommand.Execute(null);
                });
                var list = Popup<SearchableListPopupModel>(host);
                // The text road leaves one listing, so Single picks it. The third reference then
                // takes listing 32.
                host.OnMain(() => list.SearchText = "road");
                host.OnMain(() => list.SelectedItem = list.DisplayList.Single());
                host.WaitUntil(() => refs.BillingRefs[2].ListCapture?.Code == "P32", "the project is picked");
                host.OnMain(() => refs.SaveBillRefsCommand.Execute(null));
                host.WaitUntil(() => Confirmation != null, "the confirmation shows");
                var booking = host.Server.State.Bookings.Last();
                // Typed text goes into Data and list picks into DataId. This gives Data of CC-42,
                // null and null, and DataId of 0, 2 and 32: 0 for the typed entry and the listing
                // ids for the two picks.
                Assert.Equal(new[] { "CC-42", null, null }, booking.BillingRefData.Select(r => r.Data));
                Assert.Equal(new[] { 0, 2, 32 }, booking.BillingRefData.Select(r => r.DataId));
                Assert.False(booking.BillingRefsLater);
            }
        }

        [Fact]
        public void AnAcceptedVoucherTakesItsDiscountOffThePriceAndTheBooking()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                ChooseVehicle(host, 62);
                // The total is taken before the voucher, so the discount can be compared with it
                // below.
                decimal total = host.OnMain(() => Booking.VehicleOption.Detail.Total);
                host.OnMain(() => Booking.OpenVoucherCommand.Execute(null));
                var voucher = Popup<VoucherPopupModel>(host);
                // The code is entered with spaces and in lower case. It is accepted as WELCOME10,
                // so it is trimmed and upper-cased before use.
                host.OnMain(() => { voucher.VoucherCode = " welcome10 "; voucher.CheckVoucherCommand.Execute(null); });
                host.WaitUntil(() => Booking.Voucher != null && PopupNavigation.Instance.PopupStack.Count == 0, "the voucher is accepted and the popup closes");
                Assert.Equal("WELCOME10", host.OnMain(() => Booking.VoucherText));
                // The price shown after the voucher is captured before booking and compared below
                // with the server's discounted total.
                string shown = host.OnMain(() => Booking.PriceText);
                Book(host);
                var booking = host.Server.State.Bookings.Last();
                Assert.Equal("WELCOME10", booking.VoucherCode);
                Assert.True(booking.PricingDetail.Total < total);
                // For example, a booked total of 18 must have shown as £18.00.
                Assert.Equal("£" + booking.PricingDetail.Total.ToString("0.00"), shown);
            }
        }

        [Fact]
        public void TheConfirmationShowsTheBookingAndOpensItsTrackingContactAndAllBookings()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                ChooseVehicle(host, 62);
                var confirmation = Book(host);
                var booking = host.Server.State.Bookings.Last();
                Assert.Equal(booking.BookingId, confirmation.BookingNumber);
                Assert.Equal(booking.UniqueCode, confirmation.UniqueCode);
                // The confirmation allows tracking and shows an onward note, and that note
                // includes the booking's unique code.
                Assert.True(confirmation.CanTrackBooking && confirmation.ShowOnwardNote);
                Assert.Contains(booking.UniqueCode, confirmation.OnwardNote);

                host.OnMain(() => confirmation.TrackBookingCommand.Execute(null));
                // Tracking opens as a NavigationPage on the modal stack above the confirmation.
                // Popping it returns to the confirmation for the next command.
                host.WaitUntil(() => Application.Current.MainPage.Navigation.ModalStack.Last() is NavigationPage n && n.CurrentPage.BindingContext is TrackingPageModel, "the tracking page opens");
                host.OnMain(() => Application.Current.MainPage.Navigation.PopModalAsync());
                host.OnMain(() => confirmation.OpenContactCommand.Execute(null));
                host.WaitUntil(() => Application.Current.MainPage.Navigation.ModalStack.Last() is NavigationPage n && n.CurrentPage.BindingContext is ContactPageModel, "the contact page opens");
                host.OnMain(() => Application.Current.MainPage.Navigation.PopModalAsync());
                host.OnMain(() => confirmation.ViewAllBookingsCommand.Execute(null));
                // Viewing all bookings replaces the confirmation rather than stacking on it, so
                // exactly one modal remains and it is the bookings list.
                host.WaitUntil(() => Application.Current.MainPage.Navigation.ModalStack is var modals && modals.Count == 1 && modals[0] is NavigationPage n && n.CurrentPage.BindingContext is ViewBookingsModel, "all bookings open in place of the confirmation");
            }
        }

        [Fact]
        public void OnwardReturnAndRepeatBookingsStartFromTheBookingJustMade()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                // Each pass books the journey the screen holds, records its stops and starts a new
                // journey from the choice. The next pass therefore builds on the previous one.
                foreach (var choice in new[] { "onward", "return", "repeat" })
                {
                    // Each pass chooses a vehicle again before booking.
                    ChooseVehicle(host, 62);
                    var confirmation = Book(host);
                    var stops = host.Server.State.Bookings.Last().Waypoints.Select(w => w.Description).ToList();
                    host.OnMain(() => confirmation.OpenOnwardBookingPopup.Execute(null));
                    var onward = Popup<OnwardBookingPageModel>(host);
                    host.OnMain(() => (choice == "onward" ? onward.OnwardBookingCommand : choice == "return" ? onward.ReturnBookingCommand : onward.RepeatBookingCommand).Execute(null));
                    // After the choice, both the confirmation and the onward popup are gone,
                    // leaving the booking screen.
                    host.WaitUntil(() => Confirmation == null && PopupNavigation.Instance.PopupStack.Count == 0, "back on the booking screen");
                    var now = host.OnMain(() => Booking.Waypoints.Select(w => w.Waypoint?.Description).ToList());
                    if (choice == "onward")
                    {
                        // An onward booking starts at the last booking's drop-off and leaves the
                        // drop-off empty. A new one is chosen so the next pass has a full journey
                        // to book.
                        Assert.Equal(new[] { stops[1], null }, now);
                        ChooseAddress(host, 2, "Royal Albert Hall");
                    }
                    else
                    {
                        // A return booking reverses the stops and a repeat keeps them.
                        // Enumerable.Reverse is used because it returns a new sequence, whereas
                        // List<T>.Reverse reverses the list in place and returns nothing.
                        Assert.Equal(choice == "return" ? Enumerable.Reverse(stops) : stops, now);
                    }
                }
            }
        }

        [Fact]
        public void AnAddressIsSavedToTheAddressBookAndForgotten()
        {
            using (var host = Start(signedIn: true))
            {
                var account = host.Server.State.FindAccount("jane.doe@example.com");
                ChooseAddress(host, 2, "Paddington");
                host.OnMain(() => Booking.EditWaypointCommand.Execute(Booking.Waypoints[1]));
                var edit = Popup<EditAddressModel>(host);
                // Saving opens the store-address popup on top of the stop's edit popup.
                host.OnMain(() => edit.SaveCommand.Execute(null));
                var save = Popup<AddStoredAddressModel>(host);
                host.OnMain(() => { save.AddressToSave.Nickname = "Station"; save.SaveAddressCommand.Execute(null); });
                // The edit popup stays open beneath it, so the wait checks that the top popup is
                // no longer the save popup instead of waiting for an empty stack.
                host.WaitUntil(() => !(PopupNavigation.Instance.PopupStack.Last().BindingContext is AddStoredAddressModel), "the save popup closes");
                var entry = account.Addresses.Single(a => a.Nickname == "Station");
                // The server records the entry against contact 101.
                Assert.Equal(101, entry.ClientContactId);
                host.OnMain(() => edit.BackButtonCommand.Execute(null));
                host.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, "the stop's popup closes");

                host.OnMain(() => Booking.ChangeAddressCommand.Execute(Booking.Waypoints[1]));
                var address = Popup<AddressPageModel>(host);
                host.WaitUntil(() => address.MyStoredAddresses?.Any(a => a.Nickname == "Station") == true, "the entry is in the address book");
                // Deleting asks first, in a dialog titled DELETE STORED ADDRESS. Accepting removes
                // the entry from the popup's list and from the server's account.
                host.OnMain(() => address.DeleteAddressCommand.Execute(address.MyStoredAddresses.First(a => a.Nickname == "Station")));
                var dialog = Popup<ConfirmationDialogPopupModel>(host);
                Assert.Equal("DELETE STORED ADDRESS", dialog.Config.Title);
                host.OnMain(() => dialog.PositiveAction.Execute(null));
                host.WaitUntil(() => address.MyStoredAddresses.All(a => a.Nickname != "Station"), "the entry leaves the address book");
                Assert.DoesNotContain(account.Addresses, a => a.Nickname == "Station");
            }
        }

        [Fact]
        public void NothingIsBookedWithoutEveryStopAndAVehicle()
        {
            using (var host = Start(signedIn: true))
            {
                // Booking with an empty drop-off is refused with an alert whose message mentions
                // the drop-off.
                host.OnMain(() => Booking.BookCommand.Execute(null));
                host.WaitUntil(() => FormsAppCompatActivity.Alerts.Any(a => a.Message.Contains("drop-off")), "the missing drop-off is reported");
                ChooseAddress(host, 2, "Paddington");
                host.WaitUntil(() => Booking.VehicleSelectionEnabled, "prices are in");
                // The voucher and Book both need a chosen vehicle. Each raises the
                // NoVehicleSelected alert, so the count reaches 2, and neither opens a popup.
                host.OnMain(() => Booking.OpenVoucherCommand.Execute(null));
                host.OnMain(() => Booking.BookCommand.Execute(null));
                host.WaitUntil(() => FormsAppCompatActivity.Alerts.Count(a => a.Message == ResX.AppResources.NoVehicleSelected) == 2, "the missing vehicle is reported for the voucher and the booking");
                Assert.Empty(PopupNavigation.Instance.PopupStack);
                // No booking was created during the last five minutes.
                Assert.DoesNotContain(host.Server.State.Bookings, b => b.Created > DateTime.Now.AddMinutes(-5));
            }
        }

        [Fact]
        public void PricesThatFailAreRetriedFromTheVehicleListAndARefusedTimeIsReported()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                host.WaitUntil(() => Booking.VehicleSelectionEnabled, "prices are in");
                var classes = host.Server.State.VehicleClasses;
                // With the server's classes removed, repricing fails. Changing the pickup time is
                // what starts that repricing.
                host.Server.State.VehicleClasses = null;
                host.OnMain(() => Booking.PickupDateTime = DateTime.Now.AddHours(3));
                // Selection disabled while pricing is not busy means the prices have failed rather
                // than still loading.
                host.WaitUntil(() => !Booking.VehicleSelectionEnabled && !Booking.PricingIsBusy, "the screen's prices fail");
                host.OnMain(() => Booking.OpenVehicleSelectionCommand.Execute(null));
                var vehicles = Popup<VehicleSelectionPageModel>(host);
                // Opening the vehicle list after the failure reports NoNetwork, with no pricing
                // running.
                host.WaitUntil(() => vehicles.NoNetwork && !vehicles.PricingIsBusy, "the failed prices are reported");
                // The classes are restored before the retry, so the list fills with all six.
                host.Server.State.VehicleClasses = classes;
                host.OnMain(() => vehicles.RetryGetPricesCommand.Execute(null));
                host.WaitUntil(() => vehicles.VehiclesAndPrices?.Count == 6 && !vehicles.NoNetwork, "the retry lists the vehicles");
                // Choosing without selecting takes the first listed vehicle.
                host.OnMain(() => vehicles.ChooseVehicleCommand.Execute(null));
                host.WaitUntil(() => Booking.VehicleOption != null, "the first vehicle is chosen");
                Assert.True(host.OnMain(() => Booking.VehicleSelectionEnabled));

                // A pickup two hours in the past is refused by the server. Its message is shown,
                // the vehicle is cleared and selection is disabled.
                host.OnMain(() => Booking.PickupDateTime = DateTime.Now.AddHours(-2));
                host.WaitUntil(() => Booking.VehicleOption == null && !Booking.VehicleSelectionEnabled && FormsAppCompatActivity.Alerts.Any(a => a.Message == "The pickup time is in the past."), "the server's refusal is shown and the vehicle cleared");
                // Going back to now prices the journey again.
                host.OnMain(() => Booking.NowCommand.Execute(null));
                host.WaitUntil(() => Booking.VehicleSelectionEnabled, "now is priced again");
            }
        }

        [Fact]
        public void ARefusedVoucherOrABookingTheServerRefusesLeavesTheJourneyAsItWas()
        {
            using (var host = Start(signedIn: true))
            {
                ChooseAddress(host, 2, "Paddington");
                ChooseVehicle(host, 62);
                host.OnMain(() => Booking.OpenVoucherCommand.Execute(null));
                var voucher = Popup<VoucherPopupModel>(host);
                // The code is refused with a not-valid alert. The same voucher popup stays on top
                // and the screen keeps no voucher.
                host.OnMain(() => { voucher.VoucherCode = "SPRING25"; voucher.CheckVoucherCommand.Execute(null); });
                host.WaitUntil(() => FormsAppCompatActivity.Alerts.Any(a => a.Message.Contains("not valid")), "the voucher is refused");
                Assert.Same(voucher, Popup<VoucherPopupModel>(host));
                Assert.Null(host.OnMain(() => Booking.Voucher));
                host.OnMain(() => voucher.BackButtonCommand.Execute(null));

                // With the chosen class removed on the server, the booking request fails. The
                // booking count is taken first so it can be shown unchanged.
                host.Server.State.VehicleClasses.RemoveAll(v => v.Id == 62);
                int count = host.Server.State.Bookings.Count;
                host.OnMain(() => Booking.BookCommand.Execute(null));
                var refs = Popup<BillingReferencesModel>(host);
                host.WaitUntil(() => refs.BillingRefs?.Count == 2, "the billing references show");
                host.OnMain(() => refs.DoBillRefsLaterCommand.Execute(null));
                // The failed booking is reported with the network error text and no confirmation
                // appears.
                host.WaitUntil(() => FormsAppCompatActivity.Alerts.Any(a => a.Message == ResX.AppResources.NetworkErrorText), "the failed booking is reported");
                Assert.Equal(count, host.Server.State.Bookings.Count);
                Assert.Null(host.OnMain(() => Confirmation));
                // The journey survives the failure: still in progress, the same vehicle class, and
                // not busy.
                Assert.True(host.OnMain(() => Booking.CheckForBookingProgress() && Booking.VehicleOption.VehicleClassId == 62 && !Booking.IsBusy));
            }
        }

        [Fact]
        public void BillingReferencesMustAllBeFilledTakeProfileDefaultsAndWaitOnlyWhereTheAccountAllows()
        {
            var server = DashboardApi.Server.Start(0);
            var profile = server.State.FindAccount("jane.doe@example.com").Profile;
            // This account may not defer references. It also gets a third reference of the
            // client-account type with an empty list.
            profile.AllowBillRefsLater = false;
            profile.BillingReferences.Add(new BillingReference { Index = 3, Level = 3, Name = "Account", Type = BillingReferenceType.ClientAccount, Listing = new System.Collections.Generic.List<BillingRefListing>() });
            using (var host = Start(signedIn: true, server: server))
            {
                ChooseAddress(host, 2, "Paddington");
                ChooseVehicle(host, 62);
                host.OnMain(() => Booking.BookCommand.Execute(null));
                var refs = Popup<BillingReferencesModel>(host);
                host.WaitUntil(() => refs.BillingRefs?.Count == 3, "the billing references show");
                Assert.False(refs.ShowEnterLaterButton);
                // The client-account reference is prefilled from the profile with EXA001.
                Assert.Equal("EXA001", refs.BillingRefs[2].Capture);
                // Deferring is tried although its button is hidden. The references popup is still
                // open afterwards, as asserted below.
                host.OnMain(() => refs.DoBillRefsLaterCommand.Execute(null));
                // A capture of only spaces counts as blank, so the first save is refused.
                host.OnMain(() => { refs.BillingRefs[0].Capture = "  "; refs.SaveBillRefsCommand.Execute(null); });
                // With the typed reference filled, the list reference still has no pick, so the
                // second save is refused as well. That makes two BillingReferencesNotValid alerts.
                host.OnMain(() => { refs.BillingRefs[0].Capture = "CC-42"; refs.SaveBillRefsCommand.Execute(null); });
                host.WaitUntil(() => FormsAppCompatActivity.Alerts.Count(a => a.Message == ResX.AppResources.BillingReferencesNotValid) == 2, "a blank entry and a missing pick are refused");
                Assert.Same(refs, Popup<BillingReferencesModel>(host));
                // Picking the first listing completes every reference and the booking goes
                // through.
                host.OnMain(() => { refs.BillingRefs[1].ListCapture = refs.BillingRefs[1].Listing[0]; refs.SaveBillRefsCommand.Execute(null); });
                host.WaitUntil(() => Confirmation != null, "the booking is made");
                // The booking keeps the typed text, nothing in Data for the list pick, and the
                // prefilled client-account value.
                Assert.Equal(new[] { "CC-42", null, "EXA001" }, host.Server.State.Bookings.Last().BillingRefData.Select(r => r.Data));
            }
        }

        [Fact]
        public void ABookingInProgressIsOfferedForClearingFromTheMenuAndOnReturnFromTheBackground()
        {
            using (var host = Start(signedIn: false))
            {
                // The menu's model is the binding context of the current page in the master
                // NavigationPage.
                var menu = host.OnMain(() => (MenuModel)((NavigationPage)App.MainNavigationContainer.Master).CurrentPage.BindingContext);
                Assert.False(host.OnMain(() => Booking.CheckForBookingProgress()));
                ChooseAddress(host, 2, "Paddington");
                try
                {
                    // AlertAnswerer answers every confirmation alert. Answering false declines the
                    // clear, so the journey stays. It is reset in finally so alerts in later tests
                    // are not answered.
                    FormsAppCompatActivity.AlertAnswerer = a => false;
                    host.OnMain(() => menu.MenuItemSelectedCommand.Execute("Make a Booking"));
                    host.WaitUntil(() => FormsAppCompatActivity.Alerts.Count(a => a.Message == ResX.AppResources.ConfirmBookingProgressClear) == 1, "the menu asks");
                    Assert.True(host.OnMain(() => Booking.CheckForBookingProgress()));

                    FormsAppCompatActivity.AlertAnswerer = a => true;
                    // BackgroundStarted is private and static, so reflection sets it to three
                    // minutes ago. EnteringForeground then sees three minutes in the background
                    // and, with the answer now true, clears the journey.
                    typeof(App).GetField("BackgroundStarted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, DateTime.Now.AddMinutes(-3));
                    host.OnMain(() => App.EnteringForeground());
                    host.WaitUntil(() => !Booking.CheckForBookingProgress(), "coming back after three minutes clears the booking");
                    // After the clear, the drop-off is empty and the pickup is in Address mode
                    // rather than following the device position.
                    Assert.Null(host.OnMain(() => Booking.Waypoints[1].Waypoint));
                    Assert.Equal(Models.WaypointMode.Address, host.OnMain(() => Booking.Waypoints[0].Mode));
                }
                finally
                {
                    FormsAppCompatActivity.AlertAnswerer = null;
                }
            }
        }
    }
}
