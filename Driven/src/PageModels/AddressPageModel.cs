/*
 * Drives the address picker popup for one booking waypoint. Init reads the sequence number and
 * client profile and picks one of three view modes: not logged in, full view with a passenger
 * address book, or no-passenger view. IsAppearing loads nearby results first, then the client
 * address book, then the passenger book when the selected passenger is someone else. Typed text
 * runs a delayed search, and a request counter drops replies that a newer search has overtaken.
 * Each selection becomes a Waypoint passed to UpdateWaypoint before the popup closes. A save in
 * AddStoredAddressModel comes back through a MessagingCenter message that reloads the address
 * book.
 */
namespace Driven.PageModels
{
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
    using FreshMvvm;
    using Newtonsoft.Json;
    using Plugin.Connectivity;
    using Rg.Plugins.Popup.Pages;
    using Xamarin.Forms;

    public class AddressPageModel : FreshBasePageModel
    {
        /// <summary>
        /// Indicator will be animating to new position
        /// </summary>
        /// <value>The indicator position.</value>
        private int indicatorPosition;

        /// <summary>
        /// Gets or sets the indicator position.
        /// </summary>
        /// <value>The indicator position.</value>
        public int IndicatorPosition
        {
            get
            {
                return this.indicatorPosition;
            }

            // Position 2 is the third carousel page, which only the full view has. Outside the
            // full view a request for 2 is redirected to 1 through the property itself, so
            // notification still fires. Example: in the no-passenger view, ChangePosition(2)
            // stores 1.
            set
            {
                if (!this.FullAddressView && value == 2)
                {
                    this.IndicatorPosition = 1;
                    return;
                }

                this.indicatorPosition = value;
                this.RaisePropertyChanged("IndicatorPosition");
            }
        }

        public ICommand ChangePosition { get; protected set; }

        public ICommand SearchResultSelectedCommand { get; protected set; }


        public ICommand AddressBookEntrySelectedCommand { get; protected set; }

        public ICommand SaveAddressCommand { get; protected set; }

        public ICommand ForgetAddressCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        public ICommand UseCurrentLocationCommand { get; protected set; }

        // The carousel views: nearby results (AddressSearchResult), then the client's and the
        // passenger's address books (AddressBookEntry).
        public ICommand RecentLocationSelectedCommand => this.SearchResultSelectedCommand;
        public ICommand MyAddressSelectedCommand => this.AddressBookEntrySelectedCommand;
        public ICommand OtherAddressSelectedCommand => this.AddressBookEntrySelectedCommand;
        public ICommand DeleteAddressCommand => this.ForgetAddressCommand;

        /// <summary>
        /// Subscribers receive the Waypoint built from the user's choice, always before the popup
        /// is closed. A selection that fails to load never raises it.
        /// </summary>
        public EventHandler<Waypoint> UpdateWaypoint;

        private string searchText;

        public string SearchText
        {
            get { return this.searchText; }
            // Each keystroke stops any pending timer and starts a new 800 ms one. The callback
            // reads searchText only when it fires, so it uses the latest text and not the text at
            // that keystroke.
            set
            {
                this.searchText = value;
                this.RaisePropertyChanged("SearchText");
                if (!String.IsNullOrEmpty(this.searchText))
                {
                    this.SearchResultsVisible = true;
                    if (this.searchDelayTimer == null)
                    {
                        this.searchDelayTimer = new MyTimer(
                            TimeSpan.FromMilliseconds(800),
                            async () =>
                            {
                                string searchValue = this.searchText;
                                // Each firing takes a new, higher request number. DoAddressSearch
                                // compares it with the counter after its await to discard stale
                                // replies.
                                int requestNum = ++this.addressSearchRequestNumber;
                                await this.DoAddressSearch(searchValue, requestNum);
                            });
                        this.searchDelayTimer.Start();
                    }
                    else
                    {
                        this.searchDelayTimer.Stop();

#pragma warning disable 4014
                        Task.Delay(50);
#pragma warning restore 4014

                        this.searchDelayTimer = new MyTimer(
                            TimeSpan.FromMilliseconds(800),
                            async () =>
                            {
                                string searchValue = this.searchText;
                                int requestNum = ++this.addressSearchRequestNumber;
                                await this.DoAddressSearch(searchValue, requestNum);
                            });
                        this.searchDelayTimer.Start();
                    }
                }
                else
                {
                    // Empty text only hides the results panel. A timer that was already started is
                    // not stopped here.
                    this.SearchResultsVisible = false;
                }
            }
        }

        private bool searchResultsVisible;

        public bool SearchResultsVisible
        {
            get { return this.searchResultsVisible; }
            set
            {
                this.searchResultsVisible = value;
                this.RaisePropertyChanged("SearchResultsVisible");
            }
        }

        private bool fullAddressView;

        public bool FullAddressView
        {
            get { return this.fullAddressView; }
            set 
            { 
                this.fullAddressView = value;
                this.RaisePropertyChanged("FullAddressView");
            }
        }

        private bool noPassengerView;

        public bool NoPassengerView
        {
            get { return this.noPassengerView; }
            set 
            { 
                this.noPassengerView = value;
                this.RaisePropertyChanged("NoPassengerView");
            }
        }

        private bool notLoggedInView;

        public bool NotLoggedInView
        {
            get { return this.notLoggedInView; }
            set
            {
                this.notLoggedInView = value;
                this.RaisePropertyChanged("NotLoggedInView");
            }
        }

        private bool searchIsBusy;

        public bool SearchIsBusy
        {
            get { return this.searchIsBusy; }
            set { this.searchIsBusy = value; this.RaisePropertyChanged("SearchIsBusy"); }
        }

        private bool addressBookIsLoading;

        public bool AddressBookIsLoading
        {
            get { return this.addressBookIsLoading; }
            set { this.addressBookIsLoading = value; this.RaisePropertyChanged("AddressBookIsLoading"); }
        }

        private ObservableCollection<AddressBookEntry> myStoredAddresses;

        public ObservableCollection<AddressBookEntry> MyStoredAddresses
        {
            get { return this.myStoredAddresses; }
            set
            {
                this.myStoredAddresses = value;
                this.RaisePropertyChanged("MyStoredAddresses");
            }
        }

        private ObservableCollection<AddressBookEntry> myRecentAddresses;

        public ObservableCollection<AddressBookEntry> MyRecentAddresses
        {
            get { return this.myRecentAddresses; }
            set
            {
                this.myRecentAddresses = value;
                this.RaisePropertyChanged("MyRecentAddresses");
            }
        }

        private ObservableCollection<AddressBookEntry> myCompanyAddresses;

        public ObservableCollection<AddressBookEntry> MyCompanyAddresses
        {
            get { return this.myCompanyAddresses; }
            set
            {
                this.myCompanyAddresses = value;
                this.RaisePropertyChanged("MyCompanyAddresses");
            }
        }

        private ObservableCollection<AddressBookEntry> passengerAddresses;

        public ObservableCollection<AddressBookEntry> PassengerAddresses
        {
            get { return this.passengerAddresses; }
            set
            {
                this.passengerAddresses = value;
                this.RaisePropertyChanged("PassengerAddresses");
            }
        }

        private ObservableCollection<AddressSearchResult> searchResults;

        public ObservableCollection<AddressSearchResult> SearchResults
        {
            get { return this.searchResults; }
            set
            {
                this.searchResults = value;
                this.RaisePropertyChanged("SearchResults");
            }
        }

        private ObservableCollection<AddressSearchResult> nearbySearchResults;

        public ObservableCollection<AddressSearchResult> NearbySearchResults
        {
            get { return this.nearbySearchResults; }
            set
            {
                this.nearbySearchResults = value;
                this.RaisePropertyChanged("NearbySearchResults");
            }
        }

        private ObservableCollection<AddressTypeGroup> myAddresses;

        public ObservableCollection<AddressTypeGroup> MyAddresses
        {
            get { return this.myAddresses; }
            set
            {
                this.myAddresses = value;
                this.RaisePropertyChanged("MyAddresses");
            }
        }

        /// <summary>
        /// Init sets this to true, so an empty-results state is not shown before the first search
        /// completes.
        /// </summary>
        private bool hasSearchResults;

        public bool HasSearchResults
        {
            get { return this.hasSearchResults; }
            set
            {
                this.hasSearchResults = value;
                this.RaisePropertyChanged("HasSearchResults");
            }
        }

        private PopupPage page;

        private bool isPickup;

        public bool IsPickup
        {
            get { return this.isPickup; }
            set
            {
                this.isPickup = value;
                this.RaisePropertyChanged("IsPickup");
            }
        }

        private bool searchHasNoNetwork;

        public bool SearchHasNoNetwork
        {
            get
            {
                return this.searchHasNoNetwork;
            }

            set
            {
                this.searchHasNoNetwork = value;
                this.RaisePropertyChanged("SearchHasNoNetwork");
            }
        }

        private bool isAddressBookEmpty;

        public bool IsAddressBookEmpty
        {
            get
            {
                return this.isAddressBookEmpty;
            }

            set
            {
                this.isAddressBookEmpty = value;
                this.RaisePropertyChanged("IsAddressBookEmpty");
            }
        }

        private bool locationIsEnabled;

        public bool LocationIsEnabled
        {
            get
            {
                return this.locationIsEnabled;
            }
            set
            {
                this.locationIsEnabled = value;
                this.RaisePropertyChanged("LocationIsEnabled");
            }
        }

        /// <summary>
        /// The waypoint's position in the booking. The value 1 marks the pickup, which sets
        /// IsPickup and the pickup flag sent to DoSearch. Every Waypoint built here copies it as
        /// SequenceNo.
        /// </summary>
        private int bookingSequenceNumber;

        /// <summary>
        /// Null means no user is logged in. Init then picks the not-logged-in view, and
        /// LoadAddresses skips both address books.
        /// </summary>
        private FullClientProfile clientProfile;

        private readonly IAddress addressService;

        private readonly IGps gpsService;

        public AddressPageModel(IAddress addressService, IGps gpsService)
        {
            Logger.Add("AddressPageModel ctor start", LogLevel.Debug);

            this.addressService = addressService;
            this.gpsService = gpsService;

            // Set commands
            this.ChangePosition = new Command<int>(this.ChangeIndicatorPosition);
            this.SearchResultSelectedCommand = new Command<AddressSearchResult>(this.SearchResultSelected);
            this.AddressBookEntrySelectedCommand = new Command<AddressBookEntry>(this.AddressBookEntrySelected);
            this.SaveAddressCommand = new Command<AddressBookEntry>(this.SaveAddress);
            this.ForgetAddressCommand = new Command<AddressBookEntry>(this.ForgetAddress);
            this.BackButtonCommand = new Command(this.BackButton);
            this.UseCurrentLocationCommand = new Command(this.UseCurrentLocation);

            // subscribe to refresh address book message
            MessagingCenter.Subscribe<AddStoredAddressModel>(
                this,
                "RefreshClientAddressBook",
                async (sender) =>
                    {
                        this.AddressBookIsLoading = true;
                        await this.LoadClientAddressBook();
                        this.AddressBookIsLoading = false;
                    });

            Logger.Add("AddressPageModel ctor end", LogLevel.Debug);
        }

        private void ChangeIndicatorPosition(int value)
        {
            this.IndicatorPosition = value;
        }

        /// <summary>
        /// Address book results and airport results already carry their data and become waypoints
        /// at once. Any other source needs a network fetch by source and id before a waypoint can
        /// be built.
        /// </summary>
        private async void SearchResultSelected(AddressSearchResult searchResult)
        {
            Logger.Add("Search result selected: " + JsonConvert.SerializeObject(searchResult), LogLevel.Debug);

            Waypoint newWaypoint = null;
            switch (searchResult.Source)
            {
                case AddressSearchResultSource.AddressBook:
                    AddressBookEntry abe = (AddressBookEntry) searchResult.Data;

                    newWaypoint = new Waypoint()
                    {
                        Address = abe.Address,
                        Location = abe.Address.Location,
                        SequenceNo = this.bookingSequenceNumber,
                        Description = abe.Address.Description,
                        Type = WaypointType.Address
                    };
                    break;
                case AddressSearchResultSource.AirportSearch:
                    Airport selectedAirport = (Airport)searchResult.Data;
                    newWaypoint = new Waypoint()
                    {
                        SequenceNo = this.bookingSequenceNumber,
                        Airport = selectedAirport,
                        Location = selectedAirport.DefaultLocation,
                        Type = WaypointType.AirportName
                    };
                    break;
                default:
                    DashboardModels.Address fetchedAddress = null;
                    this.SearchIsBusy = true;
                    // When offline, the handler shows an alert and returns without a fetch. The
                    // popup stays open and no waypoint is raised.
                    if (!CrossConnectivity.Current.IsConnected)
                    {
                        this.SearchIsBusy = false;
                        await this.CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                        return;
                    }

                    try
                    {
                        fetchedAddress = await this.addressService.Get(searchResult.Source, searchResult.Id);
                    }
                    catch (Exception)
                    {
                        // A failed request leaves fetchedAddress null. The user therefore sees the
                        // network alert and then the not-loaded alert below.
                        await this.CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                    }

                    this.SearchIsBusy = false;
                    // Covers both a service returning null and the exception path above. Either
                    // way the popup stays open so the user can choose again.
                    if (fetchedAddress == null)
                    {
                        Logger.Add("No address returned for: " + JsonConvert.SerializeObject(searchResult), LogLevel.Error);
                        await this.CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.AddressSelectionSearchResultNotLoaded, AppResources.AlertOkText);
                        return;
                    }

                    newWaypoint = new Waypoint()
                    {
                        Address = fetchedAddress,
                        Location = fetchedAddress.Location,
                        SequenceNo = this.bookingSequenceNumber,
                        Description = fetchedAddress.Description,
                        Type = WaypointType.Address
                    };
                    break;
            }

            // The waypoint is raised before the close is awaited, so subscribers already hold the
            // choice when the popup goes away.
            this.UpdateWaypoint?.Invoke(this, newWaypoint);
            await App.MainNavigationContainer.ClosePopup(this.page);
        }

        /// <summary>
        /// Entries from any of the address book carousels are turned straight into an address
        /// waypoint, and no network call is made.
        /// </summary>
        private async void AddressBookEntrySelected(AddressBookEntry address)
        {
            Logger.Add("Address book entry selected: " + JsonConvert.SerializeObject(address), LogLevel.Debug);

            Waypoint wp = new Waypoint()
            {
                Address = address.Address,
                Location = address.Address.Location,
                SequenceNo = this.bookingSequenceNumber,
                Description = address.Address.Description,
                Type = WaypointType.Address
            };

            this.UpdateWaypoint?.Invoke(this, wp);
            await App.MainNavigationContainer.ClosePopup(this.page);
        }

        /// <summary>
        /// Opens the save popup with the entry as init data. AddStoredAddressModel.Init reads it as
        /// an AddressBookEntry.
        /// </summary>
        private async void SaveAddress(AddressBookEntry a)
        {
            PopupPage page = App.MainNavigationContainer.ResolvePageModelForPopup<AddStoredAddressModel>(a);
            await App.MainNavigationContainer.PushPopup(page, App.UsePopupAnimations);
        }

        /// <summary>
        /// The delete runs only from the confirmation dialog's positive action. Choosing the
        /// negative option does nothing here.
        /// </summary>
        private async void ForgetAddress(AddressBookEntry a)
        {
            Rg.Plugins.Popup.Pages.PopupPage page = App.MainNavigationContainer.ResolvePageModelForPopup<ConfirmationDialogPopupModel>(
            new ConfirmationDialogPopupModel.Configuration()
            {
                AddressBookEntry = a,
                Title = "DELETE STORED ADDRESS",
                Text = "Are you sure you want to remove this entry from your address book?",
                PositiveText = "YES",
                NegativeText = "NO",
                PositiveAction = new Command(
                    async () =>
                        {
                            this.AddressBookIsLoading = true;
                            try
                            {
                                // The entry's ClientContactId is sent as the request's ClientId.
                                await this.addressService.Forget(new ForgetAddressRequest() { AddressBookEntryId = a.AddressBookEntryId, ClientId = a.ClientContactId });
                            }
                            catch (Exception ex)
                            {
                                Logger.AddException(ex);
                                await this.CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                            }

                            // The address book is reloaded even when the forget call failed, so
                            // the list shows what the service now holds.
                            await this.LoadClientAddressBook();
                            this.AddressBookIsLoading = false;
                        })
            });

            await App.MainNavigationContainer.PushPopup(page, App.UsePopupAnimations);
        }

        private async void BackButton()
        {
            await App.MainNavigationContainer.ClosePopup(this.page);
        }

        /// <summary>
        /// Other code subscribes to the "UseCurrentLocation" message. This model only sends it and
        /// closes the popup without raising UpdateWaypoint.
        /// </summary>
        private async void UseCurrentLocation()
        {
            MessagingCenter.Send(this, "UseCurrentLocation");
            await App.MainNavigationContainer.ClosePopup(this.page);
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // A direct cast, so initData must be an AddressPageInit.
            var pageInit = (AddressPageInit)initData;

            this.bookingSequenceNumber = pageInit.SequenceNumber;
            this.clientProfile = pageInit.ClientProfile;
            this.IsPickup = this.bookingSequenceNumber == 1;

            // Starts as true so that no empty-results state is visible before the first search.
            this.HasSearchResults = true;

            // The order of checks sets the mode. With no profile the view is always not-logged-in,
            // whatever the sequence number.
            if (this.clientProfile == null)
            {
                this.SetNotLoggedInView();
                return;
            }

            // A selected passenger other than the user gets the full view, with a third page for
            // the passenger's addresses.
            if (!this.clientProfile.IsSelectedPassengerMyself())
            {
                this.SetFullAddressView(this.IsPickup);
                return;
            }

            this.SetNoPassengerView(this.IsPickup);
        }

        /// <summary>
        /// Fires before page is loaded and prepares view
        /// </summary>
        public void IsAppearing()
        {
            // LocationIsEnabled mirrors GPS availability on every appearance. Loading then runs on
            // the main thread, and any exception is logged instead of escaping.
            if (this.gpsService.IsGpsAvailable())
            {
                this.LocationIsEnabled = true;
            }
            else
            {
                this.LocationIsEnabled = false;
            }

            Device.BeginInvokeOnMainThread(
                async () =>
                    {
                        try
                        {
                            await this.LoadAddresses();
                        }
                        catch (Exception e)
                        {
                            Logger.AddException(e);
                        }
                    });
        }

        /// <summary>
        /// With no list given, the book is fetched from the service. With a list given, that list
        /// is used as it is. Both paths then rebuild the three typed collections and the grouped
        /// MyAddresses.
        /// </summary>
        private async Task LoadClientAddressBook(List<AddressBookEntry> addressBookEntries = null)
        {
            AddressResultsWrapper results = null;

            if (addressBookEntries == null)
            {
                // refreshing address book
                try
                {
                    results = await this.addressService.GetClientAddressBook(false);
                }
                catch (Exception)
                {
                    // A failed fetch shows an alert and leaves results null, so the early return
                    // below keeps the collections already on screen.
                    await this.CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                }
            }
            else
            {
                results = new AddressResultsWrapper();
                results.Results = addressBookEntries;
            }

            if (results == null || results.Results == null)
            {
                return;
            }

            // Entries of any other type are dropped from the client view. Passenger addresses are
            // loaded separately.
            this.MyRecentAddresses = new ObservableCollection<AddressBookEntry>(results.Results.Where(s => s.Type == AddressBookEntryType.RecentAddress));
            this.MyCompanyAddresses = new ObservableCollection<AddressBookEntry>(results.Results.Where(s => s.Type == AddressBookEntryType.CompanyAddress));
            this.MyStoredAddresses = new ObservableCollection<AddressBookEntry>(results.Results.Where(s => s.Type == AddressBookEntryType.StoredAddress));
            // The group's short label is the header's first word, split at the first space.
            // Example: a two-word header yields its first word, and a header with no space yields
            // the whole header.
            AddressTypeGroup recentGroup = new AddressTypeGroup(AppResources.AddressSelectionRecentGroupHeader, AppResources.AddressSelectionRecentGroupHeader.Split(' ')[0], this.MyRecentAddresses.Count);
            AddressTypeGroup companyGroup = new AddressTypeGroup(AppResources.AddressSelectionCompanyGroupHeader, AppResources.AddressSelectionCompanyGroupHeader.Split(' ')[0], this.MyCompanyAddresses.Count);
            AddressTypeGroup storedGroup = new AddressTypeGroup(AppResources.AddressSelectionStoredGroupHeader, AppResources.AddressSelectionStoredGroupHeader.Split(' ')[0], this.MyStoredAddresses.Count);
            foreach (AddressBookEntry recentAddress in this.MyRecentAddresses)
            {
                recentGroup.Add(recentAddress);
            }

            foreach (AddressBookEntry companyAddress in this.MyCompanyAddresses)
            {
                companyGroup.Add(companyAddress);
            }

            foreach (AddressBookEntry storedAddress in this.MyStoredAddresses)
            {
                storedGroup.Add(storedAddress);
            }

            // Empty groups are left out, and the order stays recent, company, stored. Example:
            // with 2 recent, 0 company and 3 stored entries, MyAddresses holds two groups and
            // IsAddressBookEmpty is false.
            this.MyAddresses = new ObservableCollection<AddressTypeGroup>();
            if (this.MyRecentAddresses.Count > 0)
            {
                this.MyAddresses.Add(recentGroup);
            }

            if (this.MyCompanyAddresses.Count > 0)
            {
                this.MyAddresses.Add(companyGroup);
            }

            if (this.MyStoredAddresses.Count > 0)
            {
                this.MyAddresses.Add(storedGroup);
            }

            if (this.MyAddresses.Count > 0)
            {
                this.IsAddressBookEmpty = false;
            }
            else
            {
                this.IsAddressBookEmpty = true;
            }
        }

        /// <summary>
        /// Asks the service for the selected passenger's book by ClientContactId and keeps only
        /// PassengerAddress entries. On failure an alert is shown and PassengerAddresses is left
        /// unchanged.
        /// </summary>
        private async Task LoadPassengerAddressBook()
        {
            AddressResultsWrapper paxResults = null;
            try
            {
                paxResults = await this.addressService.GetPassengerAddressBook(this.clientProfile.GetSelectedPassenger().ClientContactId);
            }
            catch (Exception)
            {
                await this.CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
            }

            if (paxResults != null)
            {
                this.PassengerAddresses = new ObservableCollection<AddressBookEntry>(paxResults.Results.Where(s => s.Type == AddressBookEntryType.PassengerAddress));
            }
        }

        /// <summary>
        /// Offline sets SearchHasNoNetwork and skips both location and search. A location failure
        /// is only logged, and the nearby list stays as it was with the no-network flag false.
        /// </summary>
        private async Task LoadNearbyAddresses()
        {
            List<AddressSearchResult> nearbyResults = null;
            this.AddressBookIsLoading = true;
            if (!CrossConnectivity.Current.IsConnected)
            {
                this.SearchHasNoNetwork = true;
                this.AddressBookIsLoading = false;
                return;
            }

            this.SearchHasNoNetwork = false;
            Location location = null;
            try
            {
                location = await this.gpsService.GetCurrentLocation(25);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
            }

            if (location != null)
            {
                nearbyResults = await this.addressService.DoNearbySearch(location);
                this.SearchHasNoNetwork = false;
                if (nearbyResults != null)
                {
                    this.NearbySearchResults = new ObservableCollection<AddressSearchResult>(nearbyResults);
                }

                // A null search reply is shown as a network problem, and the previous nearby list
                // is kept.
                if (nearbyResults == null)
                {
                    this.SearchHasNoNetwork = true;
                }
            }

            this.AddressBookIsLoading = false;
        }

        /// <summary>
        /// Nearby results load first, even when no user is logged in. The address books follow only
        /// for a logged-in profile, and the passenger book only when the selected passenger is not
        /// the user.
        /// </summary>
        private async Task LoadAddresses()
        {
            this.AddressBookIsLoading = true;

            Logger.Add("LoadNearbyAddresses start", LogLevel.Debug);
            await this.LoadNearbyAddresses();
            Logger.Add("LoadNearbyAddresses end", LogLevel.Debug);

            // return if not logged in
            if (this.clientProfile == null)
            {
                this.AddressBookIsLoading = false;
                return;
            }

            Logger.Add("LoadClientAddressBook start", LogLevel.Debug);
            await this.LoadClientAddressBook();
            Logger.Add("LoadClientAddressBook end", LogLevel.Debug);

            // This is the same condition Init uses to pick the full view, so passenger addresses
            // load only when that third page exists.
            if (!this.clientProfile.IsSelectedPassengerMyself())
            {
                await this.LoadPassengerAddressBook();
            }

            this.AddressBookIsLoading = false;
        }

        /// <summary>
        /// Each mode setter clears the other two mode flags, so exactly one is true after Init.
        /// </summary>
        private void SetNotLoggedInView()
        {
            this.NotLoggedInView = true;
            this.FullAddressView = false;
            this.NoPassengerView = false;
            this.IndicatorPosition = 0;
        }

        /// <summary>
        /// FullAddressView is set before IndicatorPosition, so the position setter already sees the
        /// new mode. Example: a drop-off (sequence 2) starts on page 1, the client address book.
        /// </summary>
        private void SetFullAddressView(bool isPickup)
        {
            this.NotLoggedInView = false;
            this.FullAddressView = true;
            this.NoPassengerView = false;
            this.IndicatorPosition = isPickup ? 0 : 1;
        }

        /// <summary>
        /// FullAddressView is false here, so the indicator can only be 0 for the pickup or 1 for a
        /// drop-off.
        /// </summary>
        private void SetNoPassengerView(bool isPickup)
        {
            this.NotLoggedInView = false;
            this.FullAddressView = false;
            this.NoPassengerView = true;
            this.IndicatorPosition = isPickup ? 0 : 1;
        }

        /// <summary>
        /// Sets the page
        /// </summary>
        /// <param name="page">Page</param>
        public void SetPage(PopupPage page)
        {
            // Every close command passes this page to ClosePopup, so it must be set before any of
            // them runs.
            this.page = page;
        }

        /// <summary>
        /// Replaced on every non-empty keystroke, after the previous instance has been stopped.
        /// </summary>
        private MyTimer searchDelayTimer;

        /// <summary>
        /// Marked volatile because timer callbacks increment it and search continuations read it.
        /// Its latest value belongs to the newest search that was started.
        /// </summary>
        private volatile int addressSearchRequestNumber;

        /// <summary>
        /// Search for address by entered search term
        /// </summary>
        /// <param name="searchTerm">Entered search term</param>
        /// <returns>Successful</returns>
        private async Task<bool> DoAddressSearch(string searchTerm, int requestNumber)
        {
            // Always returns true, offline, stale or not, so the result carries no success
            // information.
            Logger.Add("DoAddressSearch - requestNumber: " + requestNumber.ToString() + " / " + this.addressSearchRequestNumber.ToString());

            this.SearchIsBusy = true;

            // Offline clears the results to an empty list and sets the no-network flag, without a
            // location lookup or a search.
            if (!CrossConnectivity.Current.IsConnected)
            {
                this.SearchHasNoNetwork = true;
                this.SearchIsBusy = false;
                this.SearchResults = new ObservableCollection<AddressSearchResult>();
                return true;
            }

            this.SearchHasNoNetwork = false;
            Location location = null;
            try
            {
                // A location failure is logged and the search still runs with a null location.
                location = await this.gpsService.GetCurrentLocation(25);
            }
            catch (Exception ex)
            {
                Logger.AddException(ex);
            }

            // The second argument is true only for the pickup, sequence 1.
            var searchResults = await this.addressService.DoSearch(searchTerm, this.bookingSequenceNumber == 1, location);

            // check if search result should be dropped because more recent search results exist
            if (this.addressSearchRequestNumber > requestNumber)
            {
                // Example: request 3 is still waiting when the user types and request 4 fires.
                // When 3 returns, the counter is 4, which is more than 3, so its results are
                // discarded and request 4 supplies the list.
                Logger.Add("DoAddressSearch - another request has been made since we started this in this routine, drop results!");
                this.SearchIsBusy = false;
                return true;
            }

            // A null reply keeps the previous results and HasSearchResults unchanged. An empty
            // list sets HasSearchResults to false.
            if (searchResults != null)
            {
                this.SearchResults = new ObservableCollection<AddressSearchResult>(searchResults);
                if (this.SearchResults.Count == 0)
                {
                    this.HasSearchResults = false;
                }
                else
                {
                    this.HasSearchResults = true;
                }
            }

            this.SearchIsBusy = false;

            return true;
        }
    }
}
