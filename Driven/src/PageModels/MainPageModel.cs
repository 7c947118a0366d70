/*
 * Runs the booking screen for a new or amended booking. View commands open popups for stops, stop
 * edits, flights, vehicle choice, voucher, passenger and payment, login and billing references.
 * Results return through events on each popup's model or through MessagingCenter messages; since
 * every live screen subscribes, the static resultsTo picks the one that acts. Every stop change
 * goes through SetWaypoint, which renumbers, redraws the map, then reprices, and each route, price
 * and profile load carries a request number so an older reply is dropped. Book turns the stops,
 * the chosen price and FullClientProfile into a BookingSave for MakeBooking, which confirms and
 * clears the screen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DashboardModels;
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using Driven.ViewModels;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.GoogleMaps.Bindings;

namespace Driven.PageModels
{
    /// <summary>
    /// The booking screen: stops, date and time, passenger, vehicle and price, payment, voucher,
    /// then the booking itself. Init with a FullBooking amends that booking; null starts a new one.
    /// </summary>
    public class MainPageModel : FreshBasePageModel
    {
        private readonly IAddress addressService;
        private readonly IGps gpsService;
        private readonly IBooking bookingService;
        private readonly IProfile profileService;

        /// <summary>
        /// Set by the view through SetPage; the view's own UseCurrentLocation message calls
        /// EnableMyLocation only when it comes from this page.
        /// </summary>
        private Pages.MainPage page;
        /// <summary>
        /// The address popup opened last, with the stop it was opened for kept in
        /// addressSequenceNumber; only this popup's UseCurrentLocation message fills that stop.
        /// </summary>
        private AddressPageModel openAddressPageModel;
        /// <summary>
        /// Raised just before a flight search or stop edit popup opens. AddFlightDetails takes a
        /// single flight result while it is set and then clears it, so other Update messages are
        /// ignored.
        /// </summary>
        private bool awaitingFlight;
        /// <summary>
        /// Each counter is bumped when a price, route or profile load starts and is copied into
        /// that load. A reply is applied only if the counter still holds that copy, so the newest
        /// load wins.
        /// </summary>
        private int priceRequestNumber;
        private int routeRequestNumber;
        private int addressSequenceNumber;
        private int profileRequestNumber;
        /// <summary>
        /// The last pricing request sent, kept so the vehicle selection popup sees exactly what was
        /// priced.
        /// </summary>
        private PricingRequest pricingRequest;
        /// <summary>
        /// The amended booking's own passenger list and the passenger selected when it loaded;
        /// MakeBookingSave sends the list back unchanged only while the selection is still that
        /// passenger.
        /// </summary>
        private List<BookingPassenger> loadedPassengers;
        private ulong? loadedPassengerHashcode;
        /// <summary>
        /// The amended booking's reference, sent back with the amendment; null for a new booking.
        /// </summary>
        private string clientReference;

        /// <summary>
        /// The booking screen that last opened a popup or made a booking: the one that takes their
        /// results.
        /// </summary>
        private static MainPageModel resultsTo;

        private ObservableCollection<WaypointViewModel> waypoints;
        private FullClientProfile fullClientProfile;
        private VehicleOptionModel vehicleOption;
        private PricingResponse pricingResponse;
        private bool vehicleSelectionEnabled;
        private DateTime pickupDateTime;
        private bool isAsap;
        private VoucherResponse voucher;
        private bool isBusy;
        private bool pricingIsBusy;
        private string routeDescription;
        private int bookingId;

        public ObservableCollection<WaypointViewModel> Waypoints
        {
            get { return waypoints; }
            set { waypoints = value; RaisePropertyChanged(nameof(Waypoints)); }
        }

        public FullClientProfile FullClientProfile
        {
            get { return fullClientProfile; }
            set { fullClientProfile = value; RaisePropertyChanged(nameof(FullClientProfile)); }
        }

        public VehicleOptionModel VehicleOption
        {
            get { return vehicleOption; }
            set
            {
                vehicleOption = value;
                RaisePropertyChanged(nameof(VehicleOption));
                // PriceText depends on the vehicle's price detail, so it is refreshed with the
                // vehicle.
                RaisePropertyChanged(nameof(PriceText));
            }
        }

        public PricingResponse PricingResponse
        {
            get { return pricingResponse; }
            set { pricingResponse = value; RaisePropertyChanged(nameof(PricingResponse)); }
        }

        public bool VehicleSelectionEnabled
        {
            get { return vehicleSelectionEnabled; }
            set { vehicleSelectionEnabled = value; RaisePropertyChanged(nameof(VehicleSelectionEnabled)); }
        }

        /// <summary>
        /// Setting a time means "later"; NowCommand goes back to as soon as possible.
        /// </summary>
        public DateTime PickupDateTime
        {
            get { return pickupDateTime; }
            set
            {
                // An equal value returns early, so assigning the same time again neither clears
                // IsAsap nor starts another price request.
                if (pickupDateTime == value)
                {
                    return;
                }
                pickupDateTime = value;
                IsAsap = false;
                RaisePropertyChanged(nameof(PickupDateTime));
                RaisePropertyChanged(nameof(PickupDateTimeText));
                // Code that sets the time itself (Init, ResetScreen, AddFlightDetails) writes
                // pickupDateTime directly and raises PickupDateTime by hand, which skips this
                // reprice.
                UpdatePrices();
            }
        }

        public bool IsAsap
        {
            get { return isAsap; }
            set
            {
                isAsap = value;
                RaisePropertyChanged(nameof(IsAsap));
                RaisePropertyChanged(nameof(PickupDateTimeText));
            }
        }

        /// <summary>
        /// When the pickup is: now when as soon as possible, else the time chosen.
        /// </summary>
        private DateTime PickupTime => IsAsap ? DateTime.Now : PickupDateTime;

        public string PickupDateTimeText
        {
            get { return IsAsap ? "NOW" : PickupDateTime.ToString("ddd dd MMM yyyy HH:mm"); }
        }

        public VoucherResponse Voucher
        {
            get { return voucher; }
            set
            {
                voucher = value;
                RaisePropertyChanged(nameof(Voucher));
                RaisePropertyChanged(nameof(VoucherText));
                RaisePropertyChanged(nameof(PriceText));
            }
        }

        public string VoucherText
        {
            get { return Voucher == null ? "Add a voucher" : Voucher.VoucherCode; }
        }

        /// <summary>
        /// Price of the chosen vehicle less the voucher's discount.
        /// </summary>
        public string PriceText
        {
            get
            {
                if (VehicleOption?.Detail == null)
                {
                    return string.Empty;
                }
                // Example: a Total of 50.00 with a voucher DiscountTotal of 7.50 and the symbol
                // "$" shows "$42.50"; with no voucher the full total shows.
                decimal total = VehicleOption.Detail.Total - (Voucher?.DiscountTotal ?? 0);
                return VehicleOption.Detail.CurrencySymbol + total.ToString("0.00");
            }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            set { isBusy = value; RaisePropertyChanged(nameof(IsBusy)); }
        }

        public bool PricingIsBusy
        {
            get { return pricingIsBusy; }
            set { pricingIsBusy = value; RaisePropertyChanged(nameof(PricingIsBusy)); }
        }

        public List<Models.Route> Routes { get; private set; }

        public string RouteDescription
        {
            get { return routeDescription; }
            set { routeDescription = value; RaisePropertyChanged(nameof(RouteDescription)); }
        }

        /// <summary>
        /// Id of the booking being amended; 0 for a new booking.
        /// </summary>
        public int BookingId
        {
            get { return bookingId; }
            set
            {
                bookingId = value;
                RaisePropertyChanged(nameof(BookingId));
                RaisePropertyChanged(nameof(IsAmendment));
            }
        }

        /// <summary>
        /// Derived from BookingId alone; ResetScreen sets BookingId to 0, which turns amendment
        /// off.
        /// </summary>
        public bool IsAmendment => BookingId > 0;

        public bool ViewHasBeenDisplayed { get; private set; }

        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();

        public ObservableCollection<Polyline> Polylines { get; } = new ObservableCollection<Polyline>();

        public AnimateCameraRequest AnimateCameraRequest { get; } = new AnimateCameraRequest();

        public ICommand GetMyLocationCommand { get; protected set; }
        public ICommand ChangeAddressCommand { get; protected set; }
        public ICommand EditWaypointCommand { get; protected set; }
        public ICommand NowCommand { get; protected set; }
        public ICommand OpenPassengerPaymentCommand { get; protected set; }
        public ICommand OpenPaymentOptionsCommand { get; protected set; }
        public ICommand OpenVehicleSelectionCommand { get; protected set; }
        public ICommand OpenVoucherCommand { get; protected set; }
        public ICommand BookCommand { get; protected set; }
        public ICommand OpenMenuCommand { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }
        public ICommand CancelBookingCommand { get; protected set; }

        public MainPageModel(IAddress addressService, IGps gpsService, IBooking bookingService, IProfile profileService)
        {
            this.addressService = addressService;
            this.gpsService = gpsService;
            this.bookingService = bookingService;
            this.profileService = profileService;

            // Stop 1 is the pickup, so this fills the pickup from the device position.
            GetMyLocationCommand = new Command(async () => await UseCurrentLocation(1));
            ChangeAddressCommand = new Command<WaypointViewModel>(async w => await OpenAddressPage(w));
            EditWaypointCommand = new Command<WaypointViewModel>(async w => await OpenEditAddress(w));
            // Only IsAsap changes and the chosen PickupDateTime is kept; PickupTime reads the
            // clock when the new price request is built.
            NowCommand = new Command(() =>
            {
                IsAsap = true;
                UpdatePrices();
            });
            OpenPassengerPaymentCommand = new Command(async () =>
            {
                if (await LoginIfGuest())
                {
                    await PushPopup<PassengerPaymentPageModel>(FullClientProfile);
                }
            });
            OpenPaymentOptionsCommand = new Command(async () =>
            {
                if (await LoginIfGuest())
                {
                    await PushPopup<PaymentOptionsPageModel>(FullClientProfile);
                }
            });
            OpenVehicleSelectionCommand = new Command(async () => await OpenVehicleSelection());
            OpenVoucherCommand = new Command(async () => await OpenVoucher());
            BookCommand = new Command(async () => await Book());
            OpenMenuCommand = new Command(() => App.MainNavigationContainer.OpenMenu());
            // Only an amendment pops the page; on a new booking the command does nothing.
            BackButtonCommand = new Command(async () =>
            {
                if (IsAmendment)
                {
                    await App.MainNavigationContainer.PopPage(true, true);
                }
            });
            CancelBookingCommand = new Command(async () => await CancelBooking());

            // Both UseCurrentLocation subscriptions check the sender. The view's message only
            // calls EnableMyLocation on the page, while the address popup's message fills the stop
            // that popup was opened for.
            MessagingCenter.Subscribe<Pages.MainPage>(this, "UseCurrentLocation", sender => { if (sender == page) page.EnableMyLocation(); });
            MessagingCenter.Subscribe<AddressPageModel>(this, "UseCurrentLocation", async sender =>
            {
                if (sender == openAddressPageModel)
                {
                    await UseCurrentLocation(addressSequenceNumber);
                }
            });
            // Every open booking screen subscribes to these messages, so Mine lets only the screen
            // named by resultsTo act on them.
            MessagingCenter.Subscribe<ConfirmationPageModel>(this, "ResetScreen", Mine<ConfirmationPageModel>(sender => ResetScreen(true)));
            MessagingCenter.Subscribe<ConfirmationPageModel>(this, "ResetScreenNoCurrentLocation", Mine<ConfirmationPageModel>(sender => ResetScreen(false)));
            MessagingCenter.Subscribe<Waypoint>(this, "UpdateFromBookingConfirmation", Mine<Waypoint>(SetWaypoint));
            MessagingCenter.Subscribe<Waypoint>(this, "Update", Mine<Waypoint>(AddFlightDetails));
            // A changed passenger or payment option can change prices, so a new profile from a
            // popup triggers a reprice.
            MessagingCenter.Subscribe<FullClientProfile>(this, "ClientProfile", Mine<FullClientProfile>(profile =>
            {
                FullClientProfile = profile;
                UpdatePrices();
            }));
            // These handlers hold on to this instance until StopListeningOnceClosed removes them,
            // once the screen's modal page is popped.
            App.RefreshedClientProfile += RefreshedClientProfile;
            Application.Current.ModalPopped += StopListeningOnceClosed;

            // ViewHasBeenDisplayed is still false here, so no location is fetched yet; the first
            // ViewIsAppearing does that.
            ResetScreen(true);
        }

        /// <summary>
        /// A FullBooking opens that booking for amendment.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);

            // Rebuilt from the cached profile on each Init, and null without a stored login. Input
            // that is not a FullBooking with stops leaves the fresh screen as it is.
            FullClientProfile = MakeFullClientProfile(profileService.GetCachedProfile(), profileService.GetCachedPassengers());

            var booking = initData as FullBooking;
            if (booking == null || booking.Waypoints == null || booking.Waypoints.Count == 0)
            {
                return;
            }

            // Reset without the device position so the booking's own pickup is kept. It also
            // clears BookingId and the loaded passengers, so it must run before they are set.
            ResetScreen(false);
            BookingId = booking.BookingId;
            clientReference = booking.YourReference;
            loadedPassengers = booking.Passengers;
            if (FullClientProfile != null)
            {
                // The screen starts from the booking's own lead passenger, nameboard and payment.
                var lead = booking.Passengers?.FirstOrDefault(p => p.IsLead) ?? booking.Passengers?.FirstOrDefault();
                // The selection moves to the saved passenger matching the lead's ClientContactId;
                // with no match the current selection, the booker, stays.
                FullClientProfile.SelectedPassengerHashcode = FullClientProfile.Passengers.FirstOrDefault(p => p.ClientContactId == lead?.ClientContactId)?.Hashcode ?? FullClientProfile.SelectedPassengerHashcode;
                FullClientProfile.Nameboard = booking.Nameboard;
                // The cast goes through int, so it relies on the booking's payment option and
                // PaymentOptionSelection sharing numeric values.
                FullClientProfile.PaymentOptionChosen = (PaymentOptionSelection)(int)booking.PaymentOption;
                loadedPassengerHashcode = FullClientProfile.SelectedPassengerHashcode;
            }
            // Stops are placed in SequenceNo order, and each SetWaypoint also starts a route and
            // price update.
            foreach (var waypoint in booking.Waypoints.OrderBy(w => w.SequenceNo))
            {
                SetWaypoint(waypoint);
            }
            // Written to the field so the setter's reprice is skipped; the IsAsap setter then
            // refreshes the shown time.
            pickupDateTime = booking.BookedFor;
            IsAsap = false;
            RaisePropertyChanged(nameof(PickupDateTime));
            if (booking.PricingDetail != null)
            {
                // Rebuilt from the stored price so it shows at once; a later reprice keeps it only
                // if the new prices still include its VehicleClassId.
                VehicleOption = new VehicleOptionModel
                {
                    Detail = booking.PricingDetail,
                    VehicleClassId = booking.PricingDetail.VehicleClassId,
                    VehicleName = booking.PricingDetail.VehicleClassName,
                    VehicleNameSingleLine = booking.PricingDetail.VehicleClassName,
                    PassengerCanBook = booking.PricingDetail.PassengerCanBook,
                    IsSelected = true
                };
            }
            if (!string.IsNullOrEmpty(booking.VoucherCode))
            {
                // Only the code is restored; no other voucher details come from the booking.
                Voucher = new VoucherResponse { VoucherCode = booking.VoucherCode };
            }
        }

        public void SetPage(Pages.MainPage page)
        {
            this.page = page;
        }

        /// <summary>
        /// A result handler that acts only on the screen the result is for.
        /// </summary>
        private Action<T> Mine<T>(Action<T> handler)
        {
            return value =>
            {
                if (resultsTo == this)
                {
                    handler(value);
                }
            };
        }

        private async void RefreshedClientProfile(object sender, EventArgs e)
        {
            // Must be async void to handle the event; the request number in LoadProfile keeps only
            // the latest refresh.
            await LoadProfile();
        }

        /// <summary>
        /// A booking screen that has been closed stops listening.
        /// </summary>
        private void StopListeningOnceClosed(object sender, ModalPoppedEventArgs e)
        {
            // Other modals, or any modal before the page exists, leave the subscriptions in place;
            // the popped modal must be this screen's page or a NavigationPage rooted at it.
            if (CurrentPage == null || (e.Modal != CurrentPage && (e.Modal as NavigationPage)?.RootPage != CurrentPage))
            {
                return;
            }
            // Every subscription made in the constructor is removed here, so a closed screen no
            // longer receives results or profile refreshes.
            Application.Current.ModalPopped -= StopListeningOnceClosed;
            App.RefreshedClientProfile -= RefreshedClientProfile;
            MessagingCenter.Unsubscribe<Pages.MainPage>(this, "UseCurrentLocation");
            MessagingCenter.Unsubscribe<AddressPageModel>(this, "UseCurrentLocation");
            MessagingCenter.Unsubscribe<ConfirmationPageModel>(this, "ResetScreen");
            MessagingCenter.Unsubscribe<ConfirmationPageModel>(this, "ResetScreenNoCurrentLocation");
            MessagingCenter.Unsubscribe<Waypoint>(this, "UpdateFromBookingConfirmation");
            MessagingCenter.Unsubscribe<Waypoint>(this, "Update");
            MessagingCenter.Unsubscribe<FullClientProfile>(this, "ClientProfile");
        }

        /// <summary>
        /// Lets the view pass its appearing event to ViewIsAppearing; SendViewIsDisappearing does
        /// the same for disappearing.
        /// </summary>
        public void SendViewIsAppearing()
        {
            ViewIsAppearing(this, EventArgs.Empty);
        }

        public void SendViewIsDisappearing()
        {
            ViewIsDisappearing(this, EventArgs.Empty);
        }

        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            bool firstTime = !ViewHasBeenDisplayed;
            ViewHasBeenDisplayed = true;
            // Only the first appearance fetches the position, and only while the pickup still
            // waits for it; Waypoints always has at least two stops, so index 0 exists.
            if (firstTime && Waypoints[0].Mode == WaypointMode.CurrentLocation && Waypoints[0].Waypoint == null)
            {
                await UseCurrentLocation(1);
            }
        }

        public int GetWaypointCount()
        {
            return Waypoints.Count;
        }

        /// <summary>
        /// True when the user has chosen anything beyond the automatic current-location pickup.
        /// </summary>
        public bool CheckForBookingProgress()
        {
            // Example: a fresh screen whose pickup came from the current location, with an empty
            // drop-off, ASAP and no vehicle or voucher, gives false.
            return Waypoints.Any(w => w.Waypoint != null && w.Mode != WaypointMode.CurrentLocation)
                || VehicleOption != null || Voucher != null || !IsAsap;
        }

        /// <summary>
        /// Clears the booking: a pickup (from the current position when asked) and an empty
        /// drop-off, now, no vehicle, voucher or route.
        /// </summary>
        public void ResetScreen(bool useCurrentLocation)
        {
            // Bumping the counters drops any replies still in flight for the stops being cleared.
            priceRequestNumber++;
            routeRequestNumber++;
            PricingIsBusy = false;
            BookingId = 0;
            loadedPassengers = null;
            clientReference = null;
            Waypoints = new ObservableCollection<WaypointViewModel>
            {
                new WaypointViewModel { SequenceNumber = 1, MaxSequenceNumber = 2, Mode = useCurrentLocation ? WaypointMode.CurrentLocation : WaypointMode.Address },
                new WaypointViewModel { SequenceNumber = 2, MaxSequenceNumber = 2, Mode = WaypointMode.Address }
            };
            // The field is written directly so no reprice runs; the IsAsap setter refreshes the
            // displayed text.
            pickupDateTime = DateTime.Now;
            IsAsap = true;
            RaisePropertyChanged(nameof(PickupDateTime));
            VehicleOption = null;
            Voucher = null;
            PricingResponse = null;
            pricingRequest = null;
            VehicleSelectionEnabled = false;
            Routes = null;
            RouteDescription = null;
            Pins.Clear();
            Polylines.Clear();
            // Before the view has shown, ViewIsAppearing fetches the position instead.
            if (useCurrentLocation && ViewHasBeenDisplayed)
            {
                GetMyLocationCommand.Execute(null);
            }
        }

        /// <summary>
        /// False when the press was handled here.
        /// </summary>
        public bool OnBackButtonPressed()
        {
            // Returning true leaves the press to the platform: this happens for an amendment, or
            // for a screen with nothing chosen.
            if (IsAmendment || !CheckForBookingProgress())
            {
                return true;
            }

            // The confirmation runs later on the main thread, so false is returned before the user
            // answers; Yes clears the screen and fetches the position again.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.ConfirmBookingProgressClear, AppResources.AlertYesText, AppResources.AlertNoTest))
                {
                    ResetScreen(true);
                }
            });
            return false;
        }

        /// <summary>
        /// A flight pickup takes its time from the flight, so it can't be changed by hand.
        /// </summary>
        public async Task<bool> CheckIfUserCanChangeDateTime()
        {
            // Only the pickup's flight matters here; a flight on a later stop does not lock the
            // time.
            if (Waypoints[0].Waypoint?.Flight != null)
            {
                await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "The pickup time follows the flight's arrival. Change the flight details to change it.", AppResources.AlertOkText);
                return false;
            }
            return true;
        }

        private async Task LoadProfile()
        {
            // Taken before the awaits, so a refresh that starts while this one waits makes this
            // reply stale.
            int request = ++profileRequestNumber;
            ClientProfile profile = null;
            List<ClientPassenger> passengers = null;
            // Without a stored login the profile stays null, so the screen turns back into a guest
            // screen.
            if (CredentialStorage.CheckForStoredLogin() != null)
            {
                profile = await profileService.GetProfile();
                passengers = await profileService.GetPassengers();
            }
            if (request == profileRequestNumber)
            {
                FullClientProfile = MakeFullClientProfile(profile, passengers);
                UpdatePrices();
            }
        }

        private static FullClientProfile MakeFullClientProfile(ClientProfile profile, List<ClientPassenger> passengers)
        {
            // Null is the guest state: with no profile or no stored login, every login-gated
            // action shows the login popup.
            if (profile == null || CredentialStorage.CheckForStoredLogin() == null)
            {
                return null;
            }
            // When passengers is given, the booker is inserted at the front of that same list, not
            // of a copy.
            passengers = passengers ?? new List<ClientPassenger>();
            var myself = passengers.FirstOrDefault(p => p.ClientContactId == profile.ClientContactId);
            if (myself == null)
            {
                myself = new ClientPassenger
                {
                    ClientContactId = profile.ClientContactId,
                    FirstName = profile.FirstName,
                    SecondName = profile.SecondName,
                    Email = profile.Email,
                    Cards = profile.Cards
                };
                passengers.Insert(0, myself);
            }
            var fullProfile = new FullClientProfile
            {
                Profile = profile,
                Passengers = passengers,
                SelectedPassengerHashcode = myself.Hashcode,
                Nameboard = myself.FirstInitialFullName
            };
            // The booker becomes the selection, with the nameboard taken from its
            // FirstInitialFullName, and the payment default is picked for that selection.
            fullProfile.SetDefaultPaymentType();
            return fullProfile;
        }

        /// <summary>
        /// Puts the device's position, reverse geocoded, at the given stop.
        /// </summary>
        private async Task UseCurrentLocation(int sequenceNo)
        {
            Location location = null;
            try
            {
                // An exception is logged and then handled as a missing position.
                location = await gpsService.GetCurrentLocation(25);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }
            // With no position, or a stop number outside 1 to the stop count, stop 1 falls back
            // from CurrentLocation to Address so the user enters it, whichever stop was asked for.
            if (location == null || sequenceNo < 1 || sequenceNo > Waypoints.Count)
            {
                Waypoints[0].Mode = Waypoints[0].Mode == WaypointMode.CurrentLocation ? WaypointMode.Address : Waypoints[0].Mode;
                return;
            }

            var address = await addressService.ReverseGeocode(location);
            var pickup = new Waypoint
            {
                SequenceNo = sequenceNo,
                Location = location,
                Address = address,
                Description = address?.Description,
                Type = WaypointType.Address
            };
            if (address == null)
            {
                // Without an address the position is booked as text.
                pickup.Description = location.ToString();
                pickup.Type = WaypointType.Text;
            }
            // SetWaypoint sets the mode from the waypoint itself, which gives Address or Text, so
            // the pickup's CurrentLocation mode is restored after it.
            SetWaypoint(pickup);
            if (sequenceNo == 1)
            {
                Waypoints[0].Mode = WaypointMode.CurrentLocation;
            }
        }

        /// <summary>
        /// Puts a stop at its SequenceNo, adding stops when the number is past the end.
        /// </summary>
        private void SetWaypoint(Waypoint waypoint)
        {
            // SequenceNo must be at least 1. Example: with 2 stops and SequenceNo 4, two empty
            // stops are added, Renumber numbers them 3 and 4, and the waypoint goes at index 3.
            while (Waypoints.Count < waypoint.SequenceNo)
            {
                Waypoints.Add(new WaypointViewModel { Mode = WaypointMode.Address });
            }
            Renumber();
            var viewModel = Waypoints[waypoint.SequenceNo - 1];
            // The pickup flag follows position, as in Renumber.
            waypoint.IsPickup = waypoint.SequenceNo == 1;
            viewModel.Waypoint = waypoint;
            viewModel.Mode = ModeOf(waypoint);
            UpdateRouteAndPrices();
        }

        private static WaypointMode ModeOf(Waypoint waypoint)
        {
            // Checked in this order, so a waypoint with both a flight and an airport counts as
            // Flight; Text also needs the waypoint to have no Address.
            if (waypoint.Flight != null)
            {
                return WaypointMode.Flight;
            }
            if (waypoint.PrivateFlight != null)
            {
                return WaypointMode.PrivateFlight;
            }
            if (waypoint.Airport != null)
            {
                return WaypointMode.AirportNoFlightDetails;
            }
            return waypoint.Address == null && waypoint.Type == WaypointType.Text ? WaypointMode.Text : WaypointMode.Address;
        }

        private void Renumber()
        {
            // Runs after every insert or removal so that view model numbers, waypoint SequenceNo
            // and IsPickup all match list position; MaxSequenceNumber is the new count.
            for (int i = 0; i < Waypoints.Count; i++)
            {
                Waypoints[i].SequenceNumber = i + 1;
                Waypoints[i].MaxSequenceNumber = Waypoints.Count;
                if (Waypoints[i].Waypoint != null)
                {
                    Waypoints[i].Waypoint.SequenceNo = i + 1;
                    Waypoints[i].Waypoint.IsPickup = i == 0;
                }
            }
            // The items changed in place, so the collection property is raised to make bindings
            // read them again.
            RaisePropertyChanged(nameof(Waypoints));
        }

        private async Task OpenAddressPage(WaypointViewModel waypointViewModel)
        {
            var popup = App.MainNavigationContainer.ResolvePageModelForPopup<AddressPageModel>(new AddressPageInit
            {
                SequenceNumber = waypointViewModel.SequenceNumber,
                ClientProfile = FullClientProfile
            });
            // Kept so the UseCurrentLocation message from this popup is recognised and fills
            // addressSequenceNumber's stop.
            openAddressPageModel = (AddressPageModel)popup.BindingContext;
            addressSequenceNumber = waypointViewModel.SequenceNumber;
            openAddressPageModel.UpdateWaypoint += async (sender, waypoint) =>
            {
                SetWaypoint(waypoint);
                // After a 300 ms pause, the flight search opens for the same stop. PushPopup sets
                // resultsTo, and awaitingFlight lets AddFlightDetails take the result.
                if (waypoint.Type == WaypointType.AirportName)
                {
                    // An airport stop asks for the flight next.
                    await Task.Delay(300);
                    awaitingFlight = true;
                    await PushPopup<FlightSearchModel>(new FlightSearchInit(waypoint.SequenceNo, true, PickupTime));
                }
            };
            await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
        }

        private async Task OpenEditAddress(WaypointViewModel waypointViewModel)
        {
            if (waypointViewModel.Waypoint == null)
            {
                await OpenAddressPage(waypointViewModel);
                return;
            }

            // The passenger id is 0 for a guest or when the booker is selected, otherwise the
            // selected passenger's ClientContactId.
            var popup = App.MainNavigationContainer.ResolvePageModelForPopup<EditAddressModel>(new EditAddressInit
            {
                Waypoint = waypointViewModel,
                PickupDateTime = PickupTime,
                PassengerClientId = FullClientProfile != null && !FullClientProfile.IsSelectedPassengerMyself() ? FullClientProfile.GetSelectedPassenger().ClientContactId : 0,
                IsLoggedIn = FullClientProfile != null
            });
            var model = (EditAddressModel)popup.BindingContext;
            // The edit popup can send a flight result as an Update message, so this screen is set
            // up to take it.
            awaitingFlight = true;
            resultsTo = this;
            model.AddAdditionalWaypoint += async (sender, after) =>
            {
                var added = new WaypointViewModel { Mode = WaypointMode.Address };
                // The new stop goes right after the given one; IndexOf gives -1 for an unknown
                // stop, which Max turns into insertion at index 1. Example: after stop 2 of 3, the
                // new stop becomes 3 and the old 3 becomes 4.
                Waypoints.Insert(Math.Max(Waypoints.IndexOf(after), 0) + 1, added);
                Renumber();
                await Task.Delay(300);
                await OpenAddressPage(added);
            };
            model.RemoveWaypoint += (sender, removed) =>
            {
                // Two stops are the minimum. With only two, the removed stop is emptied instead,
                // which also leaves pricing disabled until it is set again.
                if (Waypoints.Count > 2)
                {
                    Waypoints.Remove(removed);
                }
                else
                {
                    removed.Waypoint = null;
                    removed.Mode = WaypointMode.Address;
                }
                Renumber();
                UpdateRouteAndPrices();
            };
            await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
        }

        /// <summary>
        /// The flight search's result: the waypoint it sends becomes the stop at its SequenceNo,
        /// as the stop's edit popup takes it too, keeping the rest of the old stop; a pickup's
        /// time becomes the landing time plus the chosen delay.
        /// </summary>
        private void AddFlightDetails(Waypoint flightDetails)
        {
            // Only one result per popup is taken, and only for a stop that exists.
            if (!awaitingFlight || flightDetails.SequenceNo < 1 || flightDetails.SequenceNo > Waypoints.Count)
            {
                return;
            }
            awaitingFlight = false;

            var old = Waypoints[flightDetails.SequenceNo - 1].Waypoint ?? new Waypoint();
            // The flight's own location wins when it has one. The place details and links come
            // from the stop being replaced, or are empty for a new stop.
            flightDetails.Location = flightDetails.Location ?? old.Location;
            flightDetails.Description = old.Description;
            flightDetails.Address = old.Address;
            flightDetails.Airport = old.Airport;
            flightDetails.PickupInstruction = old.PickupInstruction;
            flightDetails.LinkedPassengers = old.LinkedPassengers;
            flightDetails.ReservationTransferId = old.ReservationTransferId;
            flightDetails.Type = WaypointType.Flight;
            if (flightDetails.SequenceNo == 1)
            {
                // Example: an arrival at 14:10 with HoldOffMinutes of 30 sets the pickup to 14:40.
                // The field is written directly, and SetWaypoint below reprices.
                pickupDateTime = flightDetails.Flight.ArrivalTime.AddMinutes(flightDetails.HoldOffMinutes);
                IsAsap = false;
                RaisePropertyChanged(nameof(PickupDateTime));
            }
            SetWaypoint(flightDetails);
        }

        /// <summary>
        /// A stop counts only once its waypoint has a location, so an empty drop-off keeps this
        /// false.
        /// </summary>
        private bool AllStopsSet => Waypoints.All(w => w.Waypoint?.Location != null);

        private async void UpdateRouteAndPrices()
        {
            // The map goes first because it sets Routes, whose distances UpdatePrices puts into
            // the pricing request; the method is async void, so callers do not wait.
            await UpdateMap();
            UpdatePrices();
        }

        /// <summary>
        /// Pins the stops and draws the first route between them; a newer call drops an older
        /// reply.
        /// </summary>
        private async Task UpdateMap()
        {
            int request = ++routeRequestNumber;
            // Pins are rebuilt from scratch on every call, before the route is fetched, so they
            // always match the current stops.
            Pins.Clear();
            Polylines.Clear();
            var stops = Waypoints.Where(w => w.Waypoint?.Location != null).Select(w => w.Waypoint).ToList();
            foreach (var stop in stops)
            {
                Pins.Add(new Pin
                {
                    Tag = stop.SequenceNo == 1 ? "pickup" : "dropoff",
                    Label = stop.NewDescription,
                    Position = ToPosition(stop.Location),
                    Icon = BitmapDescriptorFactory.FromBundle(stop.SequenceNo == 1 ? "pickup_48.png" : "dropoff_48.png")
                });
            }
            if (stops.Count == 1)
            {
                // A single placed stop gets the camera centred on it at zoom 15.
                await AnimateCameraRequest.AnimateCamera(CameraUpdateFactory.NewPositionZoom(ToPosition(stops[0].Location), 15), TimeSpan.FromSeconds(1));
            }
            // With fewer than two placed stops, or any stop still empty, there is no route and no
            // description.
            if (stops.Count < 2 || !AllStopsSet)
            {
                Routes = null;
                RouteDescription = null;
                return;
            }

            List<Models.Route> routes = null;
            try
            {
                routes = await addressService.GetRoutes(stops);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }
            // A stale reply is discarded even when it succeeded; a failed or empty reply leaves
            // Routes and RouteDescription as they were.
            if (request != routeRequestNumber || routes == null || routes.Count == 0)
            {
                return;
            }

            Routes = routes;
            RaisePropertyChanged(nameof(Routes));
            // Only the first route is drawn and described; UpdatePrices reads the first and last
            // routes for its distances.
            var route = routes[0];
            RouteDescription = route.DistanceDescription + " MILES, " + route.DurationDescription;
            var line = new Polyline { StrokeColor = Color.FromHex("#0173c7"), StrokeWidth = 8f };
            foreach (var position in route.Positions)
            {
                line.Positions.Add(position);
            }
            Polylines.Add(line);
            // The camera fits both the route line and all pins, with a padding of 100.
            var bounds = Bounds.FromPositions(line.Positions.Concat(Pins.Select(p => p.Position)));
            await AnimateCameraRequest.AnimateCamera(CameraUpdateFactory.NewBounds(bounds, 100), TimeSpan.FromSeconds(1));
        }

        private static Position ToPosition(Location location)
        {
            return new Position(Convert.ToDouble(location.Latitude), Convert.ToDouble(location.Longitude));
        }

        /// <summary>
        /// Prices every vehicle class for the stops and time; a newer request drops an older
        /// reply. The chosen vehicle keeps its class with the new price, or is cleared.
        /// </summary>
        private async void UpdatePrices()
        {
            // The number is taken before the all-set check, so clearing a stop also makes any
            // reply still pending stale.
            int request = ++priceRequestNumber;
            if (!AllStopsSet)
            {
                PricingResponse = null;
                VehicleSelectionEnabled = false;
                return;
            }

            // Each stop converts to WaypointSave for the request. The first and last stops are
            // pickup and drop-off, and AdditionalStops counts the rest, e.g. 4 stops give 2.
            var stops = Waypoints.Select(w => (WaypointSave)w.Waypoint).ToList();
            var passenger = FullClientProfile?.GetSelectedPassenger();
            // Shortest and quickest distances come from the first and last routes: the same route
            // when only one exists, and 0 without routes. A personal card for either the booker or
            // the passenger marks the request.
            pricingRequest = new PricingRequest
            {
                Pickup = stops.First(),
                Dropoff = stops.Last(),
                Waypoints = stops,
                PickupDateTime = PickupTime,
                IsASAP = IsAsap,
                AdditionalStops = stops.Count - 2,
                UsingPersonalCard = FullClientProfile?.PaymentOptionChosen == PaymentOptionSelection.PersonalCard || FullClientProfile?.PaymentOptionChosen == PaymentOptionSelection.PaxPersonalCard,
                ShortestMetres = Routes?.FirstOrDefault()?.DistanceMetres ?? 0,
                QuickestMetres = Routes?.LastOrDefault()?.DistanceMetres ?? 0,
                PassengerId = passenger?.ClientContactId ?? 0
            };

            PricingIsBusy = true;
            PricingResponse response = null;
            try
            {
                response = await bookingService.GetPrices(pricingRequest);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }
            // A stale reply is dropped here, before PricingIsBusy or the shown prices are touched.
            if (request != priceRequestNumber)
            {
                return;
            }
            PricingIsBusy = false;

            // A reply counts only with at least one vehicle and no validation error; otherwise
            // pricing and vehicle choice are disabled.
            bool valid = response?.Vehicles != null && response.Vehicles.Count > 0 && response.Validation?.Error != true;
            PricingResponse = valid ? response : null;
            VehicleSelectionEnabled = valid;
            // The chosen vehicle is looked up by VehicleClassId in the new prices; when the reply
            // is invalid or lacks that class, the choice is cleared.
            var detail = valid && VehicleOption != null ? response.Vehicles.FirstOrDefault(v => v.VehicleClassId == VehicleOption.VehicleClassId) : null;
            if (detail == null)
            {
                VehicleOption = null;
            }
            else
            {
                VehicleOption.Detail = detail;
                VehicleOption.Guid = response.Guid;
                VehicleOption.PassengerCanBook = detail.PassengerCanBook;
                // Detail changes raise no notification, so VehicleOption is assigned to itself to
                // refresh the vehicle and PriceText bindings.
                VehicleOption = VehicleOption;
            }
            // The server's validation message is shown only for the current request, since stale
            // replies returned above.
            if (response?.Validation?.Error == true && !string.IsNullOrEmpty(response.Validation.Message))
            {
                await CoreMethods.DisplayAlert(AppResources.AlertTitleText, response.Validation.Message, AppResources.AlertOkText);
            }
        }

        private async Task OpenVehicleSelection()
        {
            if (!AllStopsSet)
            {
                return;
            }
            // The last request is passed along, with the last response only when it carries
            // validation data.
            var popup = App.MainNavigationContainer.ResolvePageModelForPopup<VehicleSelectionPageModel>(new VehicleSelectionInit(pricingRequest, PricingResponse?.Validation != null ? PricingResponse : null));
            ((VehicleSelectionPageModel)popup.BindingContext).VehicleChosen += (sender, e) =>
            {
                VehicleOption = e.Vehicle;
                VehicleSelectionEnabled = true;
            };
            await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
        }

        private async Task OpenVoucher()
        {
            // A voucher is priced against the chosen vehicle's detail, so it needs a vehicle
            // first.
            if (VehicleOption == null)
            {
                await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NoVehicleSelected, AppResources.AlertOkText);
                return;
            }
            // A guest's payment type defaults to Account and the payer id to 0; ExistingBookingId
            // is 0 for a new booking.
            var popup = App.MainNavigationContainer.ResolvePageModelForPopup<VoucherPopupModel>(new VoucherRequest
            {
                PickupWhen = PickupTime,
                CreatedWhen = DateTime.Now,
                LocationId = VehicleOption.Detail.LocationId,
                Value = VehicleOption.Detail.SubTotal,
                Tax = VehicleOption.Detail.ShowTax,
                VehicleClassId = VehicleOption.VehicleClassId,
                PaymentType = (PaymentOptionLookup)(int)(FullClientProfile?.PaymentOptionChosen ?? PaymentOptionSelection.Account),
                PayerId = FullClientProfile?.Profile.ClientContactId ?? 0,
                ExistingBookingId = BookingId
            });
            ((VoucherPopupModel)popup.BindingContext).VoucherAccepted += (sender, response) => Voucher = response;
            await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
        }

        /// <summary>
        /// True when signed in; a guest gets the login popup instead.
        /// </summary>
        private async Task<bool> LoginIfGuest()
        {
            if (FullClientProfile != null)
            {
                return true;
            }
            await PushPopup<LoginPageModel>(null);
            return false;
        }

        private async Task PushPopup<T>(object init) where T : FreshBasePageModel
        {
            // Set before opening so MessagingCenter results from the popup reach this screen
            // rather than another open one.
            resultsTo = this;
            await App.MainNavigationContainer.PushPopup(App.MainNavigationContainer.ResolvePageModelForPopup<T>(init), App.UsePopupAnimations);
        }

        private async Task Book()
        {
            // Checks run in this order: every stop placed, a vehicle chosen, then signed in. A
            // guest sees the login popup and nothing is booked.
            if (!AllStopsSet)
            {
                await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "Please choose a pickup and a drop-off for every stop.", AppResources.AlertOkText);
                return;
            }
            if (VehicleOption == null)
            {
                await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NoVehicleSelected, AppResources.AlertOkText);
                return;
            }
            if (!await LoginIfGuest())
            {
                return;
            }

            var booking = MakeBookingSave();
            // When the account has billing references, the popup finishes the booking, either with
            // references or marked for later, so this path returns without booking.
            if (FullClientProfile.Profile.BillingReferences != null && FullClientProfile.Profile.BillingReferences.Count > 0)
            {
                var popup = App.MainNavigationContainer.ResolvePageModelForPopup<BillingReferencesModel>(null);
                var model = (BillingReferencesModel)popup.BindingContext;
                model.SetInitData(new BillingRefsInit { Booking = booking, PassengerData = FullClientProfile.GetSelectedPassenger() });
                model.SaveBillingRefsAndBook += async (sender, e) => await MakeBooking(e.Booking);
                model.DoBillRefsLater += async (sender, e) =>
                {
                    e.Booking.BillingReferencesLater = true;
                    await MakeBooking(e.Booking);
                };
                await App.MainNavigationContainer.PushPopup(popup, App.UsePopupAnimations);
                return;
            }

            await MakeBooking(booking);
        }

        private BookingSave MakeBookingSave()
        {
            var detail = VehicleOption.Detail;
            var waypointSaves = Waypoints.Select(w => (WaypointSave)w.Waypoint).ToList();
            // The time and the ASAP flag travel on the pickup stop as well as in BookedFor.
            waypointSaves[0].Time = PickupTime;
            waypointSaves[0].IsAsap = IsAsap;
            // The selected passenger, possibly one built from the profile, becomes lead with the
            // nameboard and the confirmation flag.
            var passenger = (BookingPassenger)FullClientProfile.GetSelectedPassenger();
            passenger.IsLead = true;
            passenger.Nameboard = FullClientProfile.Nameboard;
            passenger.CCConfirmationToPassenger = FullClientProfile.CcPassengerConfirmation;

            // An unparsable Guid becomes Guid.Empty. Passengers is the amended booking's original
            // list while the selection is unchanged, else just the lead; the payment option is
            // cast through int as in Init.
            return new BookingSave
            {
                Guid = System.Guid.TryParse(VehicleOption.Guid, out var guid) ? guid : System.Guid.Empty,
                Waypoints = waypointSaves,
                RouteChosen = detail.Route,
                VehicleName = VehicleOption.VehicleNameSingleLine,
                PricingToken = detail.Token,
                VehicleClassId = VehicleOption.VehicleClassId,
                VehicleCurrencyId = detail.CurrencyID,
                VehicleLocationId = detail.LocationId,
                VehicleJourneyAmount = detail.SubTotal,
                VehicleTaxAmount = detail.Tax,
                VehicleTotalAmount = detail.Total,
                ClientContactId = FullClientProfile.Profile.ClientContactId,
                Passengers = loadedPassengers != null && FullClientProfile.SelectedPassengerHashcode == loadedPassengerHashcode ? loadedPassengers : new List<BookingPassenger> { passenger },
                ClientRefNoCd = clientReference,
                Nameboard = FullClientProfile.Nameboard,
                ReservationId = BookingId,
                VoucherCode = Voucher?.VoucherCode,
                ClientContactPaymentOption = (PaymentOptionLookup)(int)FullClientProfile.PaymentOptionChosen,
                PricingReference = new PricingReference { Guid = VehicleOption.Guid, VehicleSelection = detail.Id },
                PricingDetail = detail,
                Created = DateTime.Now,
                BookedFor = PickupTime
            };
        }

        /// <summary>
        /// Saves the booking on the server and opens its confirmation; the screen is then cleared.
        /// </summary>
        private async Task MakeBooking(BookingSave booking)
        {
            IsBusy = true;
            BookingSaveResult result = null;
            try
            {
                result = await bookingService.MakeOrAmend(booking);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }
            IsBusy = false;

            // A missing result or a non-positive id counts as failure; the screen is kept as it
            // was so the user can try again.
            if (result == null || result.Id <= 0)
            {
                await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                return;
            }

            // Tracking is offered only when the pickup is due within the next hour.
            var confirmation = FreshPageModelResolver.ResolvePageModel<ConfirmationPageModel>(new BookingConfirmationInit
            {
                BookingNumber = result.Id,
                CanTrack = booking.BookedFor <= DateTime.Now.AddHours(1),
                UniqueCode = result.UniqueCode,
                Booking = booking,
                OnwardNote = result.ConfirmationMessage != null && result.ConfirmationMessage.DisplayMessage ? result.ConfirmationMessage.Message : null
            });
            // The screen is cleared before the confirmation opens, and resultsTo points here so
            // the confirmation's reset and waypoint messages reach this screen.
            ResetScreen(true);
            resultsTo = this;
            await App.MainNavigationContainer.PushPage(confirmation, true);
        }

        /// <summary>
        /// Cancels the booking being amended once the user confirms, then closes the screen.
        /// </summary>
        private async Task CancelBooking()
        {
            // Only an amendment can be cancelled, and only after a Yes.
            if (!IsAmendment || !await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "Do you want to cancel this booking?", AppResources.AlertYesText, AppResources.AlertNoTest))
            {
                return;
            }

            IsBusy = true;
            bool cancelled = false;
            try
            {
                // An exception is logged and counts as not cancelled.
                cancelled = await bookingService.CancelBooking(BookingId);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
            }
            IsBusy = false;

            if (!cancelled)
            {
                await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "This booking could not be cancelled.", AppResources.AlertOkText);
                return;
            }
            // On success the amendment page is popped, leaving the screen.
            await App.MainNavigationContainer.PopPage(true, true);
        }
    }
}
