/*
 * Collects billing references for a booking inside a popup and writes them onto the booking held
 * in the BillingRefsInit passed to SetInitData. SetInitData and SetPage must be called before
 * IsAppearing and the commands run, because those read initData and page. IsAppearing loads the
 * client profile, fills BillingRefs with each reference prefilled from helper defaults and then
 * from values already on the booking, and decides whether the personal-booking option and the
 * enter-later button show. DoSaveBillRefs validates each reference and writes it back per level,
 * then raises SaveBillingRefsAndBook and closes the popup. The enter-later command raises
 * DoBillRefsLater instead, without saving the references.
 */
using DashboardModels;
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Driven.PageModels
{
    public class BillingReferencesModel : FreshBasePageModel
    {
        private bool showPersonalBookingOption;
        private bool showBillingReferences;
        /// <summary>
        /// When true, the references are hidden and DoSaveBillRefs skips their validation.
        /// </summary>
        private bool isPersonalBooking;
        private bool showEnterLaterButton;
        /// <summary>
        /// Popup hosting this model, set through SetPage; the save, enter-later and back commands
        /// close it.
        /// </summary>
        private PopupPage page;

        private readonly IProfile profileService;

        /// <summary>
        /// Holds the booking being edited; every read and write of reference data goes through
        /// initData.Booking.
        /// </summary>
        private BillingRefsInit initData;
        private ObservableCollection<BillingRefDisplayModel> billingRefs;
        private ClientProfile clientProfile;

        public bool ShowPersonalBookingOption
        {
            get { return showPersonalBookingOption; }
            set
            {
                showPersonalBookingOption = value;
                RaisePropertyChanged(nameof(ShowPersonalBookingOption));
            }
        }
        public bool ShowBillingReferences
        {
            get { return showBillingReferences; }
            set
            {
                showBillingReferences = value;
                RaisePropertyChanged(nameof(ShowBillingReferences));
            }
        }
        public bool IsPersonalBooking
        {
            get { return isPersonalBooking; }
            set
            {
                isPersonalBooking = value;
                RaisePropertyChanged(nameof(IsPersonalBooking));
            }
        }
        public bool ShowEnterLaterButton
        {
            get { return showEnterLaterButton; }
            set
            {
                showEnterLaterButton = value;
                RaisePropertyChanged(nameof(ShowEnterLaterButton));
            }
        }

        public ICommand SaveBillRefsCommand { get; protected set; }
        public ICommand DoBillRefsLaterCommand { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }
        public ICommand ToggleIsPersonalCommand { get; protected set; }

        public event EventHandler<SaveBillingRefsEventArgs> SaveBillingRefsAndBook;
        public event EventHandler<SaveBillingRefsEventArgs> DoBillRefsLater;

        public ObservableCollection<BillingRefDisplayModel> BillingRefs
        {
            get { return billingRefs; }
            set
            {
                billingRefs = value;
                RaisePropertyChanged(nameof(BillingRefs));
            }
        }

        public ClientProfile ClientProfile
        {
            get { return clientProfile; }
            set
            {
                clientProfile = value;
                RaisePropertyChanged(nameof(ClientProfile));
            }
        }

        public BillingReferencesModel(IProfile profileService)
        {
            this.profileService = profileService;

            // References start visible; IsAppearing may hide them when the personal option is
            // offered.
            ShowBillingReferences = true;

            SaveBillRefsCommand = new Command(DoSaveBillRefs);
            DoBillRefsLaterCommand = new Command(() =>
            {
                // Skipping is refused silently when the profile does not allow references to be
                // entered later, so the popup stays open.
                if(!ClientProfile.AllowBillRefsLater)
                {
                    return;
                }

                // Raised with the booking as it stands; unlike the save path, the references shown
                // are not written back first.
                DoBillRefsLater?.Invoke(this, new SaveBillingRefsEventArgs
                {
                    Booking = initData.Booking
                });

                App.MainNavigationContainer.ClosePopup(page, true);
            });
            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.ClosePopup(page, true);
            });
            // Flips between personal and non-personal booking, keeping the view flags and the
            // booking's IsPersonal value in step. The enter-later button follows the references'
            // visibility only when the profile allows entering later; otherwise it keeps its
            // current value.
            ToggleIsPersonalCommand = new Command(() =>
            {
                if(IsPersonalBooking)
                {
                    IsPersonalBooking = false;
                    ShowBillingReferences = true;

                    if(ClientProfile.AllowBillRefsLater)
                    {
                        ShowEnterLaterButton = true;
                    }

                    initData.Booking.IsPersonal = (int)YesNo.No;
                }
                else
                {
                    IsPersonalBooking = true;
                    ShowBillingReferences = false;

                    if(ClientProfile.AllowBillRefsLater)
                    {
                        ShowEnterLaterButton = false;
                    }

                    initData.Booking.IsPersonal = (int)YesNo.Yes;
                }
            });
        }

        private void DoSaveBillRefs()
        {
            // All references are visited even after one fails. Example: with two references where
            // the first fails, valid becomes false, yet both are still saved and the alert is
            // shown.
            bool valid = true;
            foreach(var billRef in BillingRefs)
            {
                BillingReferenceHelper helper = new BillingReferenceHelper(billRef);
                // References hidden for a personal booking are not required.
                bool isValid = IsPersonalBooking || helper.Validate();
                valid &= isValid;

                // Written whether or not this reference passed, so a failed save still keeps what
                // the user entered on the booking.
                SaveBillingRefAt(billRef.Level, billRef);
            }

            if(valid)
            {
                SaveBillingRefsAndBook?.Invoke(this, new SaveBillingRefsEventArgs
                {
                    Booking = initData.Booking
                });

                App.MainNavigationContainer.ClosePopup(page, true);
            }
            else
            {
                // On failure the popup stays open and no event is raised.
                CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.BillingReferencesNotValid, AppResources.AlertCancelText);
            }
        }

        /// <summary>
        /// Writes one reference onto the booking field for its level. The level is shifted down by
        /// one before it is matched to a BillingReferenceLevels value, so level 3 is compared as 2.
        /// A list-type reference with a selected item stores only that item's Id in the level's
        /// CPDataId field. Any other reference, including a list type with nothing selected, stores
        /// its Capture text in the level's CPData field. A level with no matching case throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void SaveBillingRefAt(int level, BillingRefDisplayModel billRef)
        {
            switch(level - 1)
            {
                case (int)BillingReferenceLevels.Level1:
                    if(billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
                    {
                        if(billRef.ListCapture != null)
                        {
                            initData.Booking.L1CPDataId = billRef.ListCapture.Id;
                            // This break leaves the whole switch, so the Capture assignment below
                            // is skipped once an Id is stored.
                            break;
                        }
                    }
                    initData.Booking.L1CPData = billRef.Capture;
                    break;

                case (int)BillingReferenceLevels.Level2:
                    if(billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
                    {
                        if(billRef.ListCapture != null)
                        {
                            initData.Booking.L2CPDataId = billRef.ListCapture.Id;
                            break;
                        }
                    }
                    initData.Booking.L2CPData = billRef.Capture;
                    break;

                case (int)BillingReferenceLevels.Level3:
                    if(billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
                    {
                        if(billRef.ListCapture != null)
                        {
                            initData.Booking.L3CPDataId = billRef.ListCapture.Id;
                            break;
                        }
                    }
                    initData.Booking.L3CPData = billRef.Capture;
                    break;

                case (int)BillingReferenceLevels.Level4:
                    if(billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
                    {
                        if(billRef.ListCapture != null)
                        {
                            initData.Booking.L4CPDataId = billRef.ListCapture.Id;
                            break;
                        }
                    }
                    initData.Booking.L4CPData = billRef.Capture;
                    break;

                case (int)BillingReferenceLevels.Level5:
                    if(billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
                    {
                        if(billRef.ListCapture != null)
                        {
                            initData.Booking.L5CPDataId = billRef.ListCapture.Id;
                            break;
                        }
                    }
                    initData.Booking.L5CPData = billRef.Capture;
                    break;

                case (int)BillingReferenceLevels.Level6:
                    if(billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
                    {
                        if(billRef.ListCapture != null)
                        {
                            initData.Booking.L6CPDataId = billRef.ListCapture.Id;
                            break;
                        }
                    }
                    initData.Booking.L6CPData = billRef.Capture;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("index");
            }
        }

        /// <summary>
        /// Reads back what SaveBillingRefAt writes, using the same level shift: the CPDataId field
        /// when returnDataId is true, otherwise the CPData text. The result comes back as object,
        /// and the caller casts it to int or string.
        /// </summary>
        private object GetBillingRefDataAt(int level, bool returnDataId)
        {
            switch(level - 1)
            {
                case (int)BillingReferenceLevels.Level1:
                    if(returnDataId)
                    {
                        return initData.Booking.L1CPDataId;
                    }
                    else
                    {
                        return initData.Booking.L1CPData;
                    }

                case (int)BillingReferenceLevels.Level2:
                    if(returnDataId)
                    {
                        return initData.Booking.L2CPDataId;
                    }
                    else
                    {
                        return initData.Booking.L2CPData;
                    }

                case (int)BillingReferenceLevels.Level3:
                    if(returnDataId)
                    {
                        return initData.Booking.L3CPDataId;
                    }
                    else
                    {
                        return initData.Booking.L3CPData;
                    }

                case (int)BillingReferenceLevels.Level4:
                    if(returnDataId)
                    {
                        return initData.Booking.L4CPDataId;
                    }
                    else
                    {
                        return initData.Booking.L4CPData;
                    }

                case (int)BillingReferenceLevels.Level5:
                    if(returnDataId)
                    {
                        return initData.Booking.L5CPDataId;
                    }
                    else
                    {
                        return initData.Booking.L5CPData;
                    }

                case (int)BillingReferenceLevels.Level6:
                    if(returnDataId)
                    {
                        return initData.Booking.L6CPDataId;
                    }
                    else
                    {
                        return initData.Booking.L6CPData;
                    }

                default:
                    throw new ArgumentOutOfRangeException("index");
            }
        }

        /// <summary>
        /// Called from Page when lifecycle event is fired 
        /// </summary>
        public async void IsAppearing()
        {
            try
            {
                // A failed profile load is only logged. ClientProfile then stays null or stale,
                // and setup stops below when it is null.
                ClientProfile = await profileService.GetProfile();
            }
            catch(Exception e)
            {
                Logger.AddException(e, LogLevel.Error);
            }

            if(ClientProfile == null)
            {
                return;
            }

            // A new collection is built on each appearance, and the handler is attached before any
            // item is added so that every added reference gets hooked.
            BillingRefs = new ObservableCollection<BillingRefDisplayModel>();
            BillingRefs.CollectionChanged += (o, e) =>
            {
                // Any property change on a reference raises BillingRefs as changed, so bindings on
                // the whole collection refresh when one field is edited.
                foreach(var item in e.NewItems)
                {
                    ((BillingRefDisplayModel)item).PropertyChanged += (d, f) =>
                    {
                        RaisePropertyChanged(nameof(BillingRefs));
                    };
                }
            };
            // Each profile reference is cast to BillingRefDisplayModel and prefilled in two
            // passes. The first pass applies a default from the helper. The second applies any
            // value already stored on the booking for that level, which replaces the default when
            // present.
            foreach(var billRef in ClientProfile.BillingReferences.Select(b => (BillingRefDisplayModel)b))
            {
                BillingReferenceHelper helper = new BillingReferenceHelper(billRef);
                if(billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
                {
                    // A result of -1 is treated as no default; a default Id that is absent from
                    // Listing is also ignored.
                    int defaultListId = helper.GetDefaultListId(initData.PassengerData);
                    if(defaultListId != -1)
                    {
                        var listItem = billRef.Listing.FirstOrDefault(l => l.Id == defaultListId);
                        if(listItem != null)
                        {
                            billRef.ListCapture = listItem;
                        }
                    }
                }
                else
                {
                    // Text references take their default from the profile; a null or empty default
                    // leaves Capture as it was.
                    string defaultValue = helper.GetDefaultValue(ClientProfile);
                    if(!string.IsNullOrEmpty(defaultValue))
                    {
                        billRef.Capture = defaultValue;
                    }
                }

                if(billRef.Type == BillingReferenceType.List1 || billRef.Type == BillingReferenceType.List2)
                {
                    // Example: if the stored Id is 7 and Listing holds an item with Id 7, that
                    // item replaces any default selection.
                    int listId = (int)GetBillingRefDataAt(billRef.Level, true);
                    // A stored id of 0 or less means nothing chosen. A stored id missing from
                    // Listing is ignored.
                    if(listId > 0)
                    {
                        var storedItem = billRef.Listing.FirstOrDefault(l => l.Id == listId);
                        if(storedItem != null)
                        {
                            billRef.ListCapture = storedItem;
                        }
                    }
                }
                else
                {
                    // Stored non-empty text overrides the default value.
                    string data = (string)GetBillingRefDataAt(billRef.Level, false);
                    if(!string.IsNullOrEmpty(data))
                    {
                        billRef.Capture = data;
                    }
                }

                BillingRefs.Add(billRef);
            }

            // The personal-booking choice applies only to the two sundry payment options; any
            // other option forces a non-personal booking with the references shown.
            if((int)initData.Booking.ClientContactPaymentOption == (int)PaymentOptions.RequiresSundryNoNumber || (int)initData.Booking.ClientContactPaymentOption == (int)PaymentOptions.RequiresSundryWithNumber)
            {
                // The option starts as offered, and the two profile checks below can withdraw it.
                // DisAllowPersonalNoVATBookings is checked second, so a consumer profile with that
                // flag ends with IsPersonal set to No.
                bool showPersonalBookingOption = true;

                if(ClientProfile.IsConsumer)
                {
                    showPersonalBookingOption = false;
                    initData.Booking.IsPersonal = (int)YesNo.Yes;
                }

                if(ClientProfile.DisAllowPersonalNoVATBookings)
                {
                    showPersonalBookingOption = false;
                    initData.Booking.IsPersonal = (int)YesNo.No;
                }

                // When the option is offered, the booking starts as personal below with references
                // hidden, so the enter-later button is hidden to match.
                if(ClientProfile.AllowBillRefsLater & showPersonalBookingOption)
                {
                    ShowEnterLaterButton = false;
                }

                // Show Skip Button if NOT showing personal option but Allow BR Later present
                if(ClientProfile.AllowBillRefsLater && !showPersonalBookingOption)
                {
                    ShowEnterLaterButton = true;
                }

                ShowPersonalBookingOption = showPersonalBookingOption;

                // Offering the option defaults the booking to personal; the user can switch back
                // with ToggleIsPersonalCommand. When the option is not offered, IsPersonalBooking
                // and ShowBillingReferences are not changed here.
                if(ShowPersonalBookingOption)
                {
                    IsPersonalBooking = true;
                    ShowBillingReferences = false;
                    initData.Booking.IsPersonal = (int)YesNo.Yes;
                }
            }
            else
            {
                initData.Booking.IsPersonal = (int)YesNo.No;

                IsPersonalBooking = false;
                ShowBillingReferences = true;
                // Example: a profile with AllowBillRefsLater false hides the enter-later button on
                // this path.
                ShowEnterLaterButton = ClientProfile.AllowBillRefsLater;
            }
        }

        /// <summary>
        /// Must run before IsAppearing and the save, skip and toggle commands, all of which read
        /// initData.
        /// </summary>
        public void SetInitData(BillingRefsInit init)
        {
            initData = init;
        }

        /// <summary>
        /// The navigation argument is only passed to the base class; booking data arrives through
        /// SetInitData instead.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);
        }

        /// <summary>
        /// The page stored here is the one closed by the save, skip and back commands.
        /// </summary>
        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }

    /// <summary>
    /// Event data for both outcomes, carrying the booking the popup edited.
    /// </summary>
    public class SaveBillingRefsEventArgs : EventArgs
    {
        public BookingSave Booking { get; set; }
    }
}
