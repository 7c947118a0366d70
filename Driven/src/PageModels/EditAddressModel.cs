/*
 * Edits one stop in a popup. Init unpacks an EditAddressInit into the stop's view model, pickup
 * time, passenger id and login state, then SetupPage works out whether the stop can be deleted and
 * what flight label to show. The add and delete commands only raise events carrying the view model
 * and close the popup, so the listener does the actual change. The two save commands load the
 * profile and open a stored-address popup for the current address, filed under the user's own
 * contact or the passenger's. Flight search reports back through MessagingCenter, which replaces
 * Waypoint and reruns SetupPage.
 */
using Driven.ResX;
using Driven.ViewModels;
using DashboardModels;
using Driven.Models;
using Driven.Service;
using FreshMvvm;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    /// <summary>
    /// Popup for editing one stop. It offers adding a drop-off, deleting the stop, attaching a
    /// flight and saving the address for the user or a passenger.
    /// </summary>
    public class EditAddressModel : FreshBasePageModel
    {
        /// <summary>
        /// The popup that hosts this model, supplied by SetPage. The add, delete and back commands
        /// pass it to ClosePopup, so SetPage has to run before any of them.
        /// </summary>
        private PopupPage page;
        /// <summary>
        /// Comes from Init. Its SequenceNumber and MaxSequenceNumber decide CanDelete, and it is
        /// the argument of both events.
        /// </summary>
        private WaypointViewModel waypointVm;
        private Waypoint waypoint;
        /// <summary>
        /// Zero means no passenger. A positive value turns on CanSaveToPassenger.
        /// </summary>
        private int passengerClientId;
        private bool canDelete;
        private string flightCode;
        private bool canSave;
        private bool addAdditionalEnabled;
        private bool deleteEnabled;
        private bool canSaveToPassenger;
        /// <summary>
        /// Only used to seed the flight search, so results can match the pickup time.
        /// </summary>
        private DateTime pickupDateTime;

        /// <summary>
        /// Listeners receive the view model passed in through Init, not the Waypoint property, so a
        /// flight attached later is not part of the event argument.
        /// </summary>
        public event EventHandler<WaypointViewModel> AddAdditionalWaypoint;
        public event EventHandler<WaypointViewModel> RemoveWaypoint;

        public Waypoint Waypoint
        {
            get { return waypoint; }
            set
            {
                waypoint = value;

                RaisePropertyChanged(nameof(Waypoint));
            }
        }

        public bool CanDelete
        {
            get { return canDelete; }
            set
            {
                canDelete = value;

                RaisePropertyChanged(nameof(CanDelete));
            }
        }

        public string FlightCode
        {
            get { return flightCode; }
            set
            {
                flightCode = value;

                RaisePropertyChanged(nameof(FlightCode));
            }
        }

        /// <summary>
        /// Starts as the login flag from Init. Both save commands clear it and only set it back
        /// when the profile can't be loaded. After a successful open it stays false until Init runs
        /// again.
        /// </summary>
        public bool CanSave
        {
            get { return canSave; }
            set
            {
                canSave = value;

                RaisePropertyChanged(nameof(CanSave));
            }
        }

        public bool AddAdditionalEnabled
        {
            get { return addAdditionalEnabled; }
            set
            {
                addAdditionalEnabled = value;
                RaisePropertyChanged(nameof(AddAdditionalEnabled));
            }
        }
        public bool DeleteEnabled
        {
            get { return deleteEnabled; }
            set
            {
                deleteEnabled = value;
                RaisePropertyChanged(nameof(DeleteEnabled));
            }
        }

        public bool CanSaveToPassenger
        {
            get { return canSaveToPassenger; }
            set
            {
                canSaveToPassenger = value;
                RaisePropertyChanged(nameof(CanSaveToPassenger));
            }
        }

        public ICommand AddAdditionalDropOffCommand { get; protected set; }
        public ICommand DeleteWaypointCommand { get; protected set; }
        public ICommand OpenFlightSearchCommand { get; protected set; }
        public ICommand SaveCommand { get; protected set; }
        public ICommand SaveToPassengerCommand { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }

        public EditAddressModel(IProfile profileService)
        {
            AddAdditionalEnabled = true;
            DeleteEnabled = true;

            AddAdditionalDropOffCommand = new Command(async () =>
            {
                // The button is disabled while the popup closes, so repeated taps can't raise the
                // event twice.
                AddAdditionalEnabled = false;
                AddAdditionalWaypoint?.Invoke(this, waypointVm);
                await App.MainNavigationContainer.ClosePopup(page, true);
                AddAdditionalEnabled = true;
            });

            // Same pattern as adding: the flag blocks a second tap while the popup closes, and the
            // listener removes the stop.
            DeleteWaypointCommand = new Command(async () =>
            {
                DeleteEnabled = false;
                RemoveWaypoint?.Invoke(this, waypointVm);
                await App.MainNavigationContainer.ClosePopup(page, true);
                DeleteEnabled = true;
            });

            SaveCommand = new Command(async () =>
            {
                CanSave = false;

                // A failed or null profile re-enables saving and stops. The error alert has
                // already been shown.
                ClientProfile profile = null;
                try
                {
                    // The profile is needed only for its ClientContactId, which names the owner of
                    // the address entry.
                    profile = await profileService.GetProfile();
                }
                catch(Exception)
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.RegistrationNewCustomerError, AppResources.AlertOkText);
                }
                if(profile == null)
                {
                    CanSave = true;
                    return;
                }

                // The entry is filed under the signed-in user's own contact id.
                var addressEntry = new AddressBookEntry
                {
                    Address = Waypoint.Address,
                    ClientContactId = profile.ClientContactId,
                    CanBeSavedToPersonalAddressBook = true
                };
                // This local page hides the page field, so the edit popup itself stays open and
                // the stored-address popup is pushed on top of it.
                PopupPage page = App.MainNavigationContainer.ResolvePageModelForPopup<AddStoredAddressModel>(addressEntry);
                // The freshly resolved page is closed before being pushed, presumably as a guard
                // against a duplicate popup.
                await App.MainNavigationContainer.ClosePopup(page, true);
                await App.MainNavigationContainer.PushPopup(page, App.UsePopupAnimations);
            });

            SaveToPassengerCommand = new Command(async () =>
            {
                // 0 means no passenger client, so there is nothing to save to.
                if(passengerClientId == 0)
                {
                    return;
                }

                // Saving to a passenger shares the CanSave flag with the personal save, so either
                // action disables both.
                CanSave = false;

                ClientProfile profile = null;
                try
                {
                    profile = await profileService.GetProfile();
                }
                catch(Exception)
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.RegistrationNewCustomerError, AppResources.AlertOkText);
                }
                if(profile == null)
                {
                    CanSave = true;
                    return;
                }

                // The passenger's client id takes the place of the user's contact id. Everything
                // else matches SaveCommand.
                var addressEntry = new AddressBookEntry
                {
                    Address = Waypoint.Address,
                    ClientContactId = passengerClientId,
                    CanBeSavedToPersonalAddressBook = true
                };
                PopupPage page = App.MainNavigationContainer.ResolvePageModelForPopup<AddStoredAddressModel>(addressEntry);
                await App.MainNavigationContainer.ClosePopup(page, true);
                await App.MainNavigationContainer.PushPopup(page, App.UsePopupAnimations);
            });

            OpenFlightSearchCommand = new Command(() =>
            {
                // The subscription is made per search and dropped by AddFlightDetails once a
                // result arrives. Opening the search twice without a result subscribes again.
                MessagingCenter.Subscribe<Waypoint>(this, "AddFlightDetails", AddFlightDetails);
                // The stop's SequenceNo goes with the search, so the returned Waypoint can be tied
                // to this stop.
                var config = new FlightSearchInit(Waypoint.SequenceNo, true, pickupDateTime);
                App.MainNavigationContainer.PushPopup(App.MainNavigationContainer.ResolvePageModelForPopup<FlightSearchModel>(config), App.UsePopupAnimations);
            });

            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.ClosePopup(page, true);
            });
        }

        /// <summary>
        /// Called from Page when lifecycle event is fired 
        /// </summary>
        public void IsAppearing()
        {

        }

        private void AddFlightDetails(Waypoint waypoint)
        {
            MessagingCenter.Unsubscribe<Waypoint>(this, "AddFlightDetails");
            // Only the Waypoint property is replaced. The waypointVm.Waypoint used by the events
            // is not updated here.
            Waypoint = waypoint;
            SetupPage();
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // A null initData leaves waypointVm null, and SetupPage would then throw if
            // AddFlightDetails ran.
            if(initData == null)
            {
                return;
            }

            // A non-EditAddressInit argument makes init null and throws on the next line.
            var init = initData as EditAddressInit;

            waypointVm = init.Waypoint;
            pickupDateTime = init.PickupDateTime;
            passengerClientId = init.PassengerClientId;

            // A value of zero or below leaves the flag unchanged. Nothing here turns it off, so it
            // keeps any earlier true value.
            if(passengerClientId > 0)
            {
                CanSaveToPassenger = true;
            }

            CanSave = init.IsLoggedIn;

            // With no Waypoint on the view model, the property keeps its earlier value, which is
            // null on a fresh model.
            if(waypointVm.Waypoint != null)
            {
                Waypoint = waypointVm.Waypoint;
            }

            SetupPage();
        }

        private void SetupPage()
        {
            // With more than two stops, any stop after the first can be deleted. With two or
            // fewer, only stops beyond the second can, so a pickup and drop-off always remain.
            if(waypointVm.MaxSequenceNumber > 2)
            {
                CanDelete = waypointVm.SequenceNumber > 1;
            }
            else
            {
                CanDelete = waypointVm.SequenceNumber > 2;
            }

            // The label joins the carrier code and number with no separator. For example, "XY" and
            // "42" give "XY42". It stays "Not entered" when Waypoint or its Flight is null.
            FlightCode = "Not entered";
            if(Waypoint?.Flight != null)
            {
                FlightCode = Waypoint.Flight.CarrierCode + Waypoint.Flight.FlightNumber;
            }
        }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
