/*
 * Drives a flight-lookup popup through the panels chosen by PageMode: a search form, a list when
 * several flights match, one chosen flight with a pickup delay, and a delay picker. Init must
 * supply a FlightSearchInit before SelectFlightCommand runs, because that command reads its
 * SequenceNumber. SetPage must hand over the popup so the close commands have a page to close. A
 * search result becomes SingleResult either directly, when there is one match, or through
 * SelectFlightFromListCommand. The pickup time shown is that flight's arrival time plus the
 * selected delay. Confirming packs the flight into a Waypoint, broadcasts it through
 * MessagingCenter and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DashboardModels;
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Driven.PageModels
{
	public class FlightSearchModel : FreshBasePageModel
    {
        #region Fields and Bindable Properties
        /// <summary>
        /// The popup that hosts this model, supplied by SetPage; every close command passes it to
        /// ClosePopup.
        /// </summary>
        PopupPage page;
        IFlightCheck flightCheckService;
        string flightCode;
        DateTime date;
        DateTime minDate;
        List<FlightResultViewModel> results;
        FlightResultViewModel singleResult;
        List<PickupDelayModel> pickupDelayOptions;
        /// <summary>
        /// Index into pickupDelayOptions; the constructor never assigns it, so it starts at 0, the
        /// immediate option.
        /// </summary>
        int pickupDelaySelectedIndex;
        string pickupTimeDisplayText;
        int pageMode;
        FlightSearchInit flightSearchConfig;
        DateTime bookingDate;

        public string FlightCode
        {
            get { return flightCode; }
            set { flightCode = value; RaisePropertyChanged("FlightCode"); }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; RaisePropertyChanged("Date"); }
        }

        public DateTime MinDate
        {
            get { return minDate; }
            set { minDate = value; RaisePropertyChanged("MinDate"); }
        }

        public List<FlightResultViewModel> Results
        {
            get { return results; }
            set { results = value; RaisePropertyChanged("Results"); }
        }

        public FlightResultViewModel SingleResult
        {
            get { return singleResult; }
            set { singleResult = value; RaisePropertyChanged("SingleResult"); }
        }

        public List<PickupDelayModel> PickupDelayOptions
        {
            get { return pickupDelayOptions; }
            set { pickupDelayOptions = value; RaisePropertyChanged("PickupDelayOptions"); }
        }

        public int PickupDelaySelectedIndex
        {
            get { return pickupDelaySelectedIndex; }
            // Setting the index also recomputes PickupTimeDisplayText, so the shown time follows
            // the chosen delay.
            set { pickupDelaySelectedIndex = value; RaisePropertyChanged("PickupDelaySelectedIndex"); UpdatePickupTimeText(); }
        }

        public string PickupTimeDisplayText
        {
            get { return pickupTimeDisplayText; }
            set { pickupTimeDisplayText = value; RaisePropertyChanged("PickupTimeDisplayText"); }
        }

        /// <summary>
        /// Determines which panel is displayed on the page.
        /// 0: Search panel
        /// 1: Results panel, multiple results have been found for the search
        /// 2: Results panel, one result selected, ready to add delay time and align crew selection
        /// 3: Driver holdoff panel
        /// </summary>
        public int PageMode
        {
            get { return pageMode; }
            set { pageMode = value; RaisePropertyChanged("PageMode"); }
        }

        public FlightSearchInit FlightSearchConfig
        {
            get { return flightSearchConfig; }
            set { flightSearchConfig = value; RaisePropertyChanged("FlightSearchConfig"); }
        }

        public DateTime BookingDate
        {
            get { return bookingDate; }
            set { bookingDate = value; RaisePropertyChanged("BookingDate"); }
        }
        #endregion

        #region Commands
        public ICommand SearchFlightCommand { get; protected set; }
        public ICommand SelectFlightCommand { get; protected set; }
        public ICommand AddPickupDelayCommand { get; protected set; }
        public ICommand ConfirmFlightDetailsCommand { get; protected set; }
        public ICommand ConfirmPickupDelayCommand { get; protected set; }
        public ICommand SkipFlightSearchCommand { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }
        public ICommand SelectFlightFromListCommand { get; protected set; }
        #endregion

        #region Constructors and Page Lifecycle
        public FlightSearchModel(IFlightCheck flightCheckService)
        {
            this.flightCheckService = flightCheckService;

            // Defaults
            BuildPickupDelayOptions();
            // The earliest selectable search date is the moment this model was built.
            MinDate = DateTime.Now;

            SearchFlightCommand = new Command(async () =>
            {
                List<Flight> searchResults = null;

                // A null or empty code stops here with an alert, before any service call.
                if (string.IsNullOrEmpty(this.flightCode))
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.FlightSearchPleaseEnterFlightCode, AppResources.AlertOkText);
                    return;
                }

                try
                {
                    // Any exception from the service is caught below and leaves searchResults
                    // null.
                    searchResults = await flightCheckService.Check(this.flightCode, this.date, true);
                }
                catch (Exception)
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                }

                // A null result, including one left by a caught exception, gets the same
                // no-results alert as an empty list, so after a failure this alert follows the
                // network alert.
                if (searchResults == null)
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.FlightSearchNoResults, AppResources.AlertCancelText);
					return;
				}

				if (searchResults.Count == 0)
				{
					await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.FlightSearchNoResults, AppResources.AlertCancelText);
					return;
				}

                // Several matches are wrapped for the list panel (mode 1). Exactly one match skips
                // the list and goes straight to mode 2, with the pickup time computed before the
                // panel changes.
                if (searchResults.Count > 1)
                {
                    Results = searchResults.Select(r => new FlightResultViewModel(r)).ToList();
                    PageMode = 1;
                }
                else if (searchResults.Count == 1)
                {
					SingleResult = new FlightResultViewModel(searchResults[0]);
                    UpdatePickupTimeText();
                    PageMode = 2;
                }
            });

            SelectFlightCommand = new Command(() =>
            {
                // Built from SingleResult, so this only works once a flight is chosen (mode 2).
                // Sequence number 1 uses the arrival location and any other number the departure
                // location. The holdoff comes from the selected option; for example, index 2 gives
                // 30 minutes.
                var flightDetails = new Waypoint()
                {
                    Flight = SingleResult.Flight,
                    Location = this.flightSearchConfig.SequenceNumber == 1 ? SingleResult.Flight.ArrivalLocation : SingleResult.Flight.DepartureLocation,
                    HoldOffMinutes = PickupDelayOptions[PickupDelaySelectedIndex].Duration,
                    SequenceNo = FlightSearchConfig.SequenceNumber,
                    Type = WaypointType.DriverLocation
                };

                // The same waypoint is sent under "AddFlightDetails" and then under "Update"
                // before the popup closes.
                MessagingCenter.Send<Waypoint>(flightDetails, "AddFlightDetails");
                MessagingCenter.Send<Waypoint>(flightDetails, "Update");

                App.MainNavigationContainer.ClosePopup(page, true);
            });

            // Takes the tapped list item as its parameter and makes it the single result in mode
            // 2, just as a one-match search would.
            SelectFlightFromListCommand = new Command<FlightResultViewModel>(f =>
            {
                SingleResult = f;
                UpdatePickupTimeText();
                PageMode = 2;
            });

            AddPickupDelayCommand = new Command(() =>
            {
                // Mode 3 shows the holdoff panel, where a choice is made through
                // PickupDelaySelectedIndex.
                PageMode = 3;
            });

            SkipFlightSearchCommand = new Command(() =>
            {
                App.MainNavigationContainer.ClosePopup(page, true);
            });

            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.ClosePopup(page, true);
            });
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // initData must be a FlightSearchInit; its Date becomes BookingDate.
            FlightSearchConfig = (FlightSearchInit)initData;
            BookingDate = FlightSearchConfig.Date;
        }
        #endregion

        /// <summary>
        /// Five fixed choices from 0 to 60 minutes in 15-minute steps. A choice's position in the
        /// list is the value PickupDelaySelectedIndex uses.
        /// </summary>
        void BuildPickupDelayOptions()
        {
            var options = new List<PickupDelayModel>();

            options.Add(new PickupDelayModel(AppResources.HoldoffDescriptionImmediate, 0));
            options.Add(new PickupDelayModel(AppResources.HoldoffDescription15, 15));
            options.Add(new PickupDelayModel(AppResources.HoldoffDescription30, 30));
            options.Add(new PickupDelayModel(AppResources.HoldoffDescription45, 45));
            options.Add(new PickupDelayModel(AppResources.HoldoffDescription60, 60));

            this.PickupDelayOptions = options;
        }

        /// <summary>
        /// Adds the selected delay to the chosen flight's arrival and formats it as HH:mm; for
        /// example, arrival 14:50 with index 2 (30 minutes) shows 15:20. While no flight is chosen,
        /// SingleResult is null and the text becomes null.
        /// </summary>
        void UpdatePickupTimeText()
        {
            var duration = PickupDelayOptions[PickupDelaySelectedIndex].Duration;

            var time = this.SingleResult?.Flight.ArrivalTime;
            time = time?.AddMinutes(duration);
            this.PickupTimeDisplayText = time?.ToString("HH:mm");
        }

        public void IsAppearing()
        {
        }

        /// <summary>
        /// Must be called before any close command runs, or they close a null page.
        /// </summary>
        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
