/*
 * Lets the user pick the passenger for a booking, and whether that passenger is copied in, inside
 * a popup working on a shared FullClientProfile. Init takes the profile and restores the
 * selection. Picks from the searchable list, or a passenger built in the new-passenger popup,
 * change the selected passenger, nameboard and copy option on that profile. Confirm writes the
 * copy choice back and broadcasts the profile on the "ClientProfile" message. This model also
 * subscribes to that message, so other views and this one pick up the same object.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Driven.Service;
using Driven.Templates;
using Driven.ResX;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using DashboardModels;
using System.Collections.ObjectModel;
using Driven.Models;
using System.ComponentModel;

namespace Driven.PageModels
{
    public class PassengerPaymentPageModel : FreshBasePageModel
    {
        /// <summary>
        /// Stores the page active on this pagemodel
        /// </summary>
        private PopupPage page;

        /// <summary>
        /// Stores the auth service being injected
        /// </summary>
        private IAuth authService;

        /// <summary>
        /// Stores the profile service being injected
        /// </summary>
        private IProfile profileService;

        /// <summary>
        /// Stores the page model for the searchable list popup
        /// </summary>
        private SearchableListPopupModel searchableListPopupModel;

        /// <summary>
        /// Stores the new passenger page model
        /// </summary>
        private NewPassengerPageModel newPassengerPopupModel;

        private FullClientProfile clientProfile;
        public FullClientProfile ClientProfile {
            get { return clientProfile; }
            set
            {
                clientProfile = value;

                if (clientProfile != null)
                {
                    // Removing before adding keeps one handler per profile even when the same
                    // object is assigned again, as happens when this model receives its own
                    // "ClientProfile" broadcast.
                    ClientProfile.PropertyChanged -= ClientProfile_PropertyChanged;
                    ClientProfile.PropertyChanged += ClientProfile_PropertyChanged;
                }

                RaisePropertyChanged(nameof(ClientProfile));
            }
        }

        private ClientPassenger selectedPassenger;
        public ClientPassenger SelectedPassenger {
            get { return selectedPassenger; }
            set
            {
                selectedPassenger = value;
                RaisePropertyChanged(nameof(SelectedPassenger));
            }
        }

        private ObservableCollection<ClientPassenger> searchableListSource;
        public ObservableCollection<ClientPassenger> SearchableListSource
        {
            get { return searchableListSource; }
            set
            {
                searchableListSource = value;
                RaisePropertyChanged(nameof(SearchableListSource));
            }
        }

        private ClientPassenger listCapture;
        public ClientPassenger ListCapture
        {
            get { return listCapture; }
            set {
                listCapture = value;
                RaisePropertyChanged(nameof(ListCapture));
            }
        }

        private bool showCCPassengerOption;
        public bool ShowCCPassengerOption
        {
            get { return showCCPassengerOption; }
            set
            {
                showCCPassengerOption = value;
                RaisePropertyChanged(nameof(ShowCCPassengerOption));
            }
        }

        /// <summary>
        /// Held here and only copied onto the profile by ConfirmCommand, so backing out leaves the
        /// profile's saved flag unchanged.
        /// </summary>
        private bool ccPassengerConfirmation;
        public bool CCPassengerConfirmation
        {
            get { return ccPassengerConfirmation; }
            set
            {
                ccPassengerConfirmation = value;
                RaisePropertyChanged(nameof(CCPassengerConfirmation));
            }
        }

        public ICommand OpenPaymentOptionsCommand { get; protected set; }

        public ICommand ConfirmCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        public ICommand SearchListCommand { get; protected set; }

        public ICommand SearchableListCommand { get; protected set; }

        public PassengerPaymentPageModel(IAuth authService, IProfile profileService)
        {
            this.authService = authService;
            this.profileService = profileService;

            OpenPaymentOptionsCommand = new Command(async () =>
            {
                // Passes the field, so the payment options popup works on the same profile object
                // this model edits.
                await App.MainNavigationContainer.PushPopup(App.MainNavigationContainer.ResolvePageModelForPopup<PaymentOptionsPageModel>(clientProfile), App.UsePopupAnimations);
            });

            ConfirmCommand = new Command(() => {
                // Only the copy flag needs writing here; the passenger and nameboard were set on
                // the profile as soon as they were picked.
                ClientProfile.CcPassengerConfirmation = ccPassengerConfirmation;

                //Save out and set globally
                MessagingCenter.Send<FullClientProfile>(ClientProfile, "ClientProfile");

                App.MainNavigationContainer.ClosePopup(page, true);
            });

            BackButtonCommand = new Command(() => {
                App.MainNavigationContainer.ClosePopup(page, true);
            });

            SearchableListCommand = new Command(async () => {
                // Copies the list so the extra "Other" entry, with id 0 and no second name, goes
                // to the popup without being added to the profile.
                var passengers = ClientProfile.Passengers.ToList();
                passengers.Add(new ClientPassenger() {
                    FirstName = "Other",
                    ClientContactId = 0,
                });

                var configuration = new SearchableListPopupModel.Configuration
                {
                    ItemSource = passengers,
                    ItemTemplate = new DataTemplate(typeof(PassengerNameTemplate)),
                    Search = (searchText) =>
                    {
                        // Case-insensitive substring match on full name against the profile's own
                        // list, so search results never include "Other": "jo" matches "John
                        // Smith". Empty text lists every profile passenger, again without "Other".
                        if (!string.IsNullOrEmpty(searchText))
                        {
                            return new ObservableCollection<object>(ClientProfile.Passengers.Where(x => x.FullName.ToLower().IndexOf(searchText.ToLower())!=-1).ToList());
                        }

                        return new ObservableCollection<object>(ClientProfile.Passengers);
                    }
                };

                var nextPage = App.MainNavigationContainer.ResolvePageModelForPopup<SearchableListPopupModel>(configuration);
                searchableListPopupModel = ((SearchableListPopupModel)nextPage.BindingContext);
                // Removing the handler before adding it keeps a single handler should the same
                // popup model instance be returned again.
                searchableListPopupModel.ItemSelected -= SearchableListPopupModel_ItemSelected;
                searchableListPopupModel.ItemSelected += SearchableListPopupModel_ItemSelected;

                await App.MainNavigationContainer.PushPopup(nextPage, App.UsePopupAnimations);
            });

            // Subscribes for the model's lifetime; UpdatePassengerPayment swaps in whatever
            // profile is broadcast, including the one this model sends on confirm.
            MessagingCenter.Subscribe<FullClientProfile>(this, "ClientProfile", UpdatePassengerPayment);
        }

        private async void SearchableListPopupModel_ItemSelected(object sender, Object e)
        {
            // Dispatch is by ClientContactId and SecondName. A positive id is an existing contact,
            // id 0 without a second name is the "Other" entry, and id 0 with a second name is a
            // passenger entered by hand. Any other id only resets the payment type.
            var passenger = e as ClientPassenger;

            if (passenger.ClientContactId > 0)
            {
                //Existing Pax, select them and back out
                SelectedPassenger = passenger;
                ClientProfile.SelectedPassengerHashcode = passenger.Hashcode;

                // The copy option appears only when the chosen contact is not the signed-in
                // profile's own contact.
                if (SelectedPassenger.ClientContactId != ClientProfile.Profile.ClientContactId && SelectedPassenger.ClientContactId > 0)
                {
                    ShowCCPassengerOption = true;
                } else
                {
                    ShowCCPassengerOption = false;
                }

                ClientProfile.Nameboard = passenger.FirstInitialFullName;
            }
            else if (passenger.ClientContactId == 0 && string.IsNullOrEmpty(passenger.SecondName))
            {
                //New Pax - push new pax popup, close off on new pax saved
                var newPassengerPopup = App.MainNavigationContainer.ResolvePageModelForPopup<NewPassengerPageModel>(null);

                newPassengerPopupModel = ((NewPassengerPageModel)newPassengerPopup.BindingContext);
                newPassengerPopupModel.NewPassenger += NewPassengerPopupModel_NewPassenger;

                // The selection is left unchanged here; NewPassengerPopupModel_NewPassenger sets
                // it once the form is saved.
                await App.MainNavigationContainer.PushPopup(newPassengerPopup, App.UsePopupAnimations);
            } else if (passenger.ClientContactId == 0)
            {
                SelectedPassenger = passenger;
                ClientProfile.SelectedPassengerHashcode = passenger.Hashcode;

                ClientProfile.Nameboard = passenger.FirstInitialFullName;

                ShowCCPassengerOption = true;
            }

            // Runs after every branch, including straight after the new-passenger popup opens and
            // before anything is saved.
            ClientProfile.SetDefaultPaymentType();
        }

        private void NewPassengerPopupModel_NewPassenger(object sender, Object e)
        {
            // The new passenger is added to the profile's list, so later searches find it, and is
            // chosen at once with the copy option shown.
            var passenger = e as ClientPassenger;

            //Add into the list and set as selected item
            ClientProfile.Passengers.Add(passenger);

            SelectedPassenger = passenger;
            ClientProfile.SelectedPassengerHashcode = passenger.Hashcode;

            ShowCCPassengerOption = true;

            ClientProfile.Nameboard = passenger.FirstInitialFullName;
        }

        private void UpdatePassengerPayment(FullClientProfile clientProfile)
        {
            ClientProfile = clientProfile;
        }

        /// <summary>
        /// Initializes the page with the passed in object
        /// </summary>
        /// <param name="initData">Object to initialise with</param>
        public override void Init(object initData)
        {
            ClientProfile = (FullClientProfile)initData;
            SelectedPassenger = ClientProfile.GetSelectedPassenger();

            // The nameboard is rebuilt from the selected passenger every time the popup opens.
            ClientProfile.Nameboard = SelectedPassenger.FirstInitialFullName;

            //Restore from last time (not a new booking so doesnt reset)
            if (ClientProfile.Profile.CarbonCopyPaxByDefault && SelectedPassenger != null && SelectedPassenger.ClientContactId > 0)
            {
                // Only turns the copy confirmation on, for an existing contact when the profile
                // copies passengers by default; it is never turned off here.
                CCPassengerConfirmation = true;
            }

            // The copy option is shown for anyone other than the signed-in user; it is never
            // hidden here, so it keeps any earlier true value.
            if (!ClientProfile.IsSelectedPassengerMyself()) {
                ShowCCPassengerOption = true;
            }

            base.Init(initData);
        }

        /// <summary>
        /// Called when the page has appeared on screen
        /// </summary>
        public void IsAppearing()
        {
            
        }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }


        private void ClientProfile_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises ClientProfile so bindings that go through it refresh whenever the profile
            // reports any property change.
            RaisePropertyChanged(nameof(ClientProfile));
        }
    }
}
