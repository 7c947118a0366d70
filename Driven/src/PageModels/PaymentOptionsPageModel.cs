/*
 * Backs a popup where the user picks how to pay: their own account, a consolidated bill, a
 * business or personal card, or the selected passenger's account or cards. Init takes a
 * FullClientProfile and copies its chosen option and its slot 0 and slot 1 cards into bindable
 * properties. It also sets display flags from the account's credit status and removes the
 * passenger view when swiping is off. SelectPaymentOptionCommand writes a valid choice back into
 * that shared profile, and UsePaymentOptionCommand broadcasts the profile through MessagingCenter
 * and closes the popup. The popup is the one stored by SetPage, so SetPage must run before either
 * closing command. The add-card commands open a card popup; when that popup sends
 * "RefreshProfileAndPassengers", the profile and passengers are fetched again and Init reruns.
 */
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using DashboardModels;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Driven.Views;
using Xamarin.Forms;

namespace Driven.PageModels
{
    /// <summary>
    /// The page model for the payment options.
    /// </summary>
    public class PaymentOptionsPageModel : FreshBasePageModel
    {
        /// <summary>
        /// The popup this model belongs to, set through SetPage; BackButtonCommand and
        /// UsePaymentOptionCommand close it, so it is null until SetPage has been called.
        /// </summary>
        private PopupPage page;
        private IAuth authService;
        private IProfile profileService;

        #region Private variables

        /// <summary>
        /// Views the user swipes between: index 0 holds the user's own options and index 1 the
        /// passenger's; Init removes index 1 when swiping is disabled.
        /// </summary>
        private ObservableCollection<View> paymentViews;
        /// <summary>
        /// Which swipe view is current; only ChangePosition changes it.
        /// </summary>
        private int indicatorPosition;
        private PaymentOptionSelection paymentOptionChosen;
        private FullClientProfile clientProfile;
        private bool accountFrozen;
        private bool showConsolidated;
        private bool showAccount;
        private CardDetails myPersonalCard;
        private CardDetails myBusinessCard;
        private CardDetails passengerPersonalCard;
        private CardDetails passengerBusinessCard;
        private string usePaymentText;
        private bool canSwipe;
        private bool isBusy;
        #endregion

        #region Getters and Setters

        public ObservableCollection<View> PaymentViews
        {
            get { return paymentViews; }
            set
            {
                paymentViews = value;
                RaisePropertyChanged("PaymentViews");
            }
        }

        public int IndicatorPosition
        {
            get { return indicatorPosition; }
            set
            {
                indicatorPosition = value;
                RaisePropertyChanged("IndicatorPosition");
            }
        }

        public PaymentOptionSelection PaymentOptionChosen
        {
            get { return paymentOptionChosen; }
            set
            {
                paymentOptionChosen = value;
                RaisePropertyChanged("PaymentOptionChosen");
            }
        }

        public FullClientProfile ClientProfile
        {
            get { return clientProfile; }
            set {
                clientProfile = value;
                RaisePropertyChanged("ClientProfile");
            }
        }

        public bool AccountFrozen
        {
            get { return accountFrozen; }
            set {
                accountFrozen = value;
                RaisePropertyChanged("AccountFrozen");
            }
        }

        public bool ShowConsolidated
        {
            get { return showConsolidated; }
            set {
                showConsolidated = value;
                RaisePropertyChanged("ShowConsolidated");
            }
        }

        public bool ShowAccount
        {
            get { return showAccount; }
            set {
                showAccount = value;
                RaisePropertyChanged("ShowAccount");
            }
        }

        public CardDetails MyPersonalCard
        {
            get { return myPersonalCard; }
            set {
                myPersonalCard = value;
                RaisePropertyChanged("MyPersonalCard");
            }
        }

        public CardDetails MyBusinessCard
        {
            get { return myBusinessCard; }
            set {
                myBusinessCard = value;
                RaisePropertyChanged("MyBusinessCard");
            }
        }

        public CardDetails PassengerPersonalCard
        {
            get { return passengerPersonalCard; }
            set
            {
                passengerPersonalCard = value;
                RaisePropertyChanged("PassengerPersonalCard");
            }
        }

        public CardDetails PassengerBusinessCard
        {
            get { return passengerBusinessCard; }
            set {
                passengerBusinessCard = value;
                RaisePropertyChanged("PassengerBusinessCard");
            }
        }

        public bool HasPersonalCard
        {
            // Reads the card at list position 1, not by CardSlot, so Profile.Cards must hold at
            // least two entries with the personal card second.
            get { return !string.IsNullOrEmpty(ClientProfile.Profile.Cards[1].Detail); }
        }

        public bool HasBusinessCard
        {
            // Reads position 0 as the business card, unlike SelectPaymentOptionCommand, which
            // searches by CardSlot.
            get { return !string.IsNullOrEmpty(ClientProfile.Profile.Cards[0].Detail); }
        }

        public bool PaxHasPersonalCard
        {
            get
            {
                var pax = ClientProfile.GetSelectedPassenger();
                // A null or empty list gives false, but a list with only one entry still reaches
                // the index 1 read below.
                if (pax.Cards == null || pax.Cards.Count == 0)
                    return false;

                return !string.IsNullOrEmpty(pax.Cards[1].Detail);
            }
        }

        public bool PaxHasBusinessCard
        {
            get
            {
                var pax = ClientProfile.GetSelectedPassenger();
                if (pax.Cards == null || pax.Cards.Count == 0)
                    return false;

                return !string.IsNullOrEmpty(pax.Cards[0].Detail);
            }
        }

        public string UsePaymentText
        {
            // Shown in upper case; a null text stays null instead of throwing.
            get
            { return usePaymentText?.ToUpper(); }
            set {
                usePaymentText = value;
                RaisePropertyChanged("UsePaymentText");
            }
        }
        
        public bool CanSwipe
        {
            get { return canSwipe; }
            set {
                canSwipe = value;
                RaisePropertyChanged("CanSwipe");
            }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }
        #endregion

        #region Commands

        public ICommand ChangePosition { get; protected set; }
        public ICommand SelectPaymentOptionCommand { get; protected set; }
        public ICommand UsePaymentOptionCommand { get; protected set; }
        public ICommand AddBusinessCard { get; protected set; }
        public ICommand AddPersonalCard { get; protected set; }
        public ICommand AddPaxBusinessCard { get; protected set; }
        public ICommand AddPaxPersonalCard { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }

        #endregion

        #region Constructors

        public PaymentOptionsPageModel(IAuth authService, IProfile profileService)
        {
            this.authService = authService;
            this.profileService = profileService;

            PaymentViews = new ObservableCollection<View> {
                new UserPaymentOptions(),
                new PassengerPaymentOptions()
            };

            // Receives the index of the view the user swiped to and mirrors it into
            // IndicatorPosition for the position indicator.
            ChangePosition = new Command<int>((value) =>
            {
                IndicatorPosition = value;
            });

            UsePaymentOptionCommand = new Command(() =>
            {
                if (PaymentOptionChosen == PaymentOptionSelection.None) //if none chosen, dont do anything
                    return;

                // The whole profile is sent to subscribers of "ClientProfile"; the chosen option
                // already travels inside it, because SelectPaymentOptionCommand stored it there.
                MessagingCenter.Send(ClientProfile, "ClientProfile");
                App.MainNavigationContainer.ClosePopup(page);
            });

            SelectPaymentOptionCommand = new Command<PaymentOptionSelection>((value) =>
            {
                // A card choice counts only when a card with that CardSlot exists and has a
                // non-empty Detail. For example, picking PersonalCard while slot 1's Detail is
                // empty leaves valid false, so the earlier choice and button text stay unchanged.
                bool valid = false;
                if (value == PaymentOptionSelection.BusinessCard) //if business card chosen, make sure there actually is a business card made
                {
                    valid = !string.IsNullOrEmpty(ClientProfile.Profile.Cards.FirstOrDefault(c => c.CardSlot == 0)?.Detail);
                }
                else if (value == PaymentOptionSelection.PersonalCard) //if personal card chosen, make sure there actually is a personal card made
                {
                    valid = !string.IsNullOrEmpty(ClientProfile.Profile.Cards.FirstOrDefault(c => c.CardSlot == 1)?.Detail);
                }
                else if (value == PaymentOptionSelection.PaxBusinessCard) //if business card chosen, make sure there actually is a business card made
                {
                    // The ?. on Cards makes a passenger with no card list yield a null Detail,
                    // which is invalid; Profile.Cards above gets no such guard.
                    valid = !string.IsNullOrEmpty(ClientProfile.GetSelectedPassenger().Cards?.FirstOrDefault(c => c.CardSlot == 0)?.Detail);
                }
                else if (value == PaymentOptionSelection.PaxPersonalCard) //if personal card chosen, make sure there actually is a personal card made
                {
                    valid = !string.IsNullOrEmpty(ClientProfile.GetSelectedPassenger().Cards?.FirstOrDefault(c => c.CardSlot == 1)?.Detail);
                }
                else //other 'normal' settings
                {
                    valid = true;
                }

                if (valid)
                {
                    // Stored in the profile first because UpdateButtonText reads
                    // ClientProfile.PaymentOptionChosen, not the page model's own property.
                    ClientProfile.PaymentOptionChosen = value;
                    PaymentOptionChosen = ClientProfile.PaymentOptionChosen;

                    UpdateButtonText();
                }
            });

            AddBusinessCard = new Command(async () =>
            {
                // Slot 0 is the business card; PassengerId 0 marks the card as the user's own,
                // while ClientContactId always names the account holder.
                var p = new AddCardPageInit()
                {
                    CardSlot = 0,
                    PassengerId = 0,
                    ClientContactId = ClientProfile.Profile.ClientContactId
                };

                await App.MainNavigationContainer.PushPopup(App.MainNavigationContainer.ResolvePageModelForPopup<AddNewCardModel>(p), App.UsePopupAnimations);
            });

            AddPersonalCard = new Command(async () =>
            {
                var p = new AddCardPageInit()
                {
                    CardSlot = 1,
                    PassengerId = 0,
                    ClientContactId = ClientProfile.Profile.ClientContactId
                };

                await App.MainNavigationContainer.PushPopup(App.MainNavigationContainer.ResolvePageModelForPopup<AddNewCardModel>(p), App.UsePopupAnimations);
            });

            AddPaxBusinessCard = new Command(async () =>
            {
                // Same as the user's business card, but PassengerId carries the selected
                // passenger's contact id, so the new card is added for that passenger.
                var p = new AddCardPageInit()
                {
                    CardSlot = 0,
                    PassengerId = ClientProfile.GetSelectedPassenger().ClientContactId,
                    ClientContactId = ClientProfile.Profile.ClientContactId
                };

                await App.MainNavigationContainer.PushPopup(App.MainNavigationContainer.ResolvePageModelForPopup<AddNewCardModel>(p), App.UsePopupAnimations);
            });

            AddPaxPersonalCard = new Command(async () =>
            {
                var p = new AddCardPageInit()
                {
                    CardSlot = 1,
                    PassengerId = ClientProfile.GetSelectedPassenger().ClientContactId,
                    ClientContactId = ClientProfile.Profile.ClientContactId
                };

                await App.MainNavigationContainer.PushPopup(App.MainNavigationContainer.ResolvePageModelForPopup<AddNewCardModel>(p), App.UsePopupAnimations);
            });

            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.ClosePopup(page);
            });

            // After a card is added, the card popup's "RefreshProfileAndPassengers" message
            // triggers a full refetch and a rerun of Init.
            MessagingCenter.Subscribe<AddNewCardModel>(this, "RefreshProfileAndPassengers", ReloadClientProfile);

            // Placeholder shown until Init's UpdateButtonText finds a known option; a None choice
            // leaves this text in place.
            UsePaymentText = "Please select...";
        }

        #endregion

        #region PageModel Overrides
        /// <summary>
        /// Sets up the screen from the client profile.
        /// </summary>
        public override void Init(object initData)
        {
            // initData must be a FullClientProfile, or the cast throws. The same instance is
            // shared with the caller, so choices made here change the caller's profile too.
            ClientProfile = (FullClientProfile)initData;
            PaymentOptionChosen = ClientProfile.PaymentOptionChosen;

            //if selected passenger is the user, disable opening up the swipe thing
            if (ClientProfile.IsSelectedPassengerMyself())
            {
                // False here causes the passenger view to be removed further down. When neither
                // branch runs, because the passenger's ClientContactId is 0, CanSwipe and the
                // passenger cards keep their current values.
                CanSwipe = false;
            }
            else if (ClientProfile.GetSelectedPassenger().ClientContactId != 0)
            {
                //carry on button swiping
                CanSwipe = true;

                //show correct passenger cards (if any) - only if a passenger is selected tho. otherwise stick to current values
                PassengerBusinessCard = ClientProfile.GetSelectedPassenger().Cards?.Find(c => c.CardSlot == 0);
                // Find with ?. gives null for a missing slot or a missing list, so the card
                // properties may be null.
                PassengerPersonalCard = ClientProfile.GetSelectedPassenger().Cards?.Find(c => c.CardSlot == 1);
                // These computed properties have no setters, so their change notifications are
                // raised by hand after the data they read has been replaced.
                RaisePropertyChanged("PaxHasPersonalCard");
                RaisePropertyChanged("PaxHasBusinessCard");
            }

            //show correct user cards (if any)
            MyBusinessCard = ClientProfile.Profile.Cards.Find(c => c.CardSlot == 0);
            // Unlike the passenger lookup, this needs Profile.Cards to be non-null.
            MyPersonalCard = ClientProfile.Profile.Cards.Find(c => c.CardSlot == 1);
            RaisePropertyChanged("HasPersonalCard");
            RaisePropertyChanged("HasBusinessCard");

            SetupScreen();
            UpdateButtonText();

            // The Count check lets Init run again from ReloadClientProfile without removing a
            // second view, since index 1 is already gone after the first run.
            if (!canSwipe && PaymentViews.Count > 1)
            {
                //remove slider if first view is account and no more views to swipe to
                PaymentViews.RemoveAt(1);
            }

            // Called last, after all properties are set from initData.
            base.Init(initData);
        }

        /// <summary>
        /// happens when the screen is appearing.
        /// </summary>
        public void IsAppearing()
        {
        }

        /// <summary>
        /// Must be called by the view that shows this model, or the closing commands receive a null
        /// page.
        /// </summary>
        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
        #endregion

        #region Helper Functions
        
        /// <summary>
        /// Sets up the screen display based on user account options.
        /// </summary>
        private void SetupScreen()
        {
            // When OverrideClientContactGroupingId is 0, the credit lookup decides the account
            // flags; any other id shows only the consolidated option. AccountFrozen and
            // ShowAccount are only ever set to true here, so a later Init keeps any earlier true
            // value. For example, 1101 sets ShowAccount, while 0 and 1105 both set AccountFrozen.
            if (ClientProfile.Profile.OverrideClientContactGroupingId == 0) //user has no consolidated id
            {
                switch (ClientProfile.Profile.CreditApprovedLookupId)
                {
                    case 0:
                    case 1105:
                        AccountFrozen = true;
                        break;
                    case 1101:
                        ShowAccount = true;
                        break;
                    default:
                        //other account setups
                        break;
                }

                ShowConsolidated = false;
            }
            else { //user has consolidated id, so show consolidate options
                ShowConsolidated = true;
            }
        }

        /// <summary>
        /// Updates the button text
        /// </summary>
        private void UpdateButtonText()
        {
            // Values with no case, such as None, leave UsePaymentText unchanged.
            switch (ClientProfile.PaymentOptionChosen)
            {
                case PaymentOptionSelection.ConsolidatedBill:
                    UsePaymentText = AppResources.PaymentOptionsUseConsolidated;
                    break;
                case PaymentOptionSelection.Account:
                    UsePaymentText = AppResources.PaymentOptionsUseAccount;
                    break;
                case PaymentOptionSelection.BusinessCard:
                    UsePaymentText = AppResources.PaymentOptionsUseBusinessCard;
                    break;
                case PaymentOptionSelection.PersonalCard:
                    UsePaymentText = AppResources.PaymentOptionsUsePersonalCard;
                    break;
                case PaymentOptionSelection.PaxAccount:
                    UsePaymentText = AppResources.PaymentOptionsUsePaxAccount;
                    break;
                case PaymentOptionSelection.PaxBusinessCard:
                    UsePaymentText = AppResources.PaymentOptionsUsePaxBusinessCard;
                    break;
                case PaymentOptionSelection.PaxPersonalCard:
                    UsePaymentText = AppResources.PaymentOptionsUsePaxPersonalCard;
                    break;
            }
        }

        /// <summary>
        /// Reloads the client profile page after adding a new card.
        /// </summary>
        private async void ReloadClientProfile(object sender = null)
        {
            // IsBusy spans both fetches and the rerun of Init.
            IsBusy = true;

            // Both dirty flags are set before GetProfile and GetPassengers are called with false.
            profileService.ClientProfileCacheDirty = true;
            profileService.PassengerCacheDirty = true;

            try
            {
                // If GetProfile succeeds but GetPassengers throws, the profile is new while the
                // passengers are old. Init still runs below with that mix, and the error is only
                // logged.
                ClientProfile.Profile = await profileService.GetProfile(false);
                ClientProfile.Passengers = await profileService.GetPassengers(false);
            }
            catch (Exception e)
            {
                Logger.AddException(e, LogLevel.Error);
            }

            //redraw this page.
            Init(ClientProfile);

            IsBusy = false;
        }

        /// <summary>
        /// Only defers to the base class; the MessagingCenter subscription made in the constructor
        /// is left as it is.
        /// </summary>
        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
        }

        #endregion
    }
}
