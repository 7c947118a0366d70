/*
 * Runs the popup that saves one address book entry. Init receives the entry and shows its address
 * lines as a single multi-line description. The save command calls the address service; a thrown
 * exception or a null result shows an alert and leaves the popup open. A successful save
 * broadcasts "RefreshClientAddressBook", which AddressPageModel uses to reload its address book,
 * and then closes the popup. SetPage must supply the popup page before either command runs,
 * because both close that stored page.
 */
namespace Driven.PageModels
{
    using System;
    using System.Windows.Input;
    using DashboardModels;
    using Driven.Models;
    using Driven.ResX;
    using Driven.Service;
    using FreshMvvm;
    using Rg.Plugins.Popup.Pages;
    using Xamarin.Forms;

    public class AddStoredAddressModel : FreshBasePageModel
    {
        /// <summary>
        /// The popup this model belongs to. SetPage assigns it, and both commands pass it to
        /// ClosePopup.
        /// </summary>
        private PopupPage page;

        private AddressBookEntry addressToSave;

        public AddressBookEntry AddressToSave
        {
            get
            {
                return this.addressToSave;
            }

            set
            {
                this.addressToSave = value;
                this.RaisePropertyChanged("AddressToSave");
            }
        }

        private bool isBusy;

        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }

            set
            {
                this.isBusy = value;
                this.RaisePropertyChanged("IsBusy");
            }
        }

        private string addressDescription;

        public string AddressDescription
        {
            get
            {
                return this.addressDescription;
            }

            set
            {
                this.addressDescription = value;
                this.RaisePropertyChanged("AddressDescription");
            }
        }

        public ICommand SaveAddressCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        public AddStoredAddressModel(IAddress addressService)
        {
            this.SaveAddressCommand = new Command(
                async () =>
                    {
                        this.IsBusy = true;
                        // Starts as null so that a save that throws takes the same alert branch as
                        // a save that returns null.
                        AddressBookEntry result = null;
                        try
                        {
                            result = await addressService.Save(this.AddressToSave);
                        }
                        catch (Exception ex)
                        {
                            Logger.AddException(ex);
                        }

                        // Busy is cleared before the alert is awaited, so the spinner is gone
                        // while the message is on screen.
                        this.IsBusy = false;
                        if (result == null)
                        {
                            await this.CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.AddStoredAddressSaveFailed, AppResources.AlertOkText);
                        }
                        else
                        {
                            // AddressPageModel subscribes to this exact message name and reloads
                            // the client address book when it arrives, so the name must match on
                            // both sides.
                            MessagingCenter.Send(this, "RefreshClientAddressBook");
                            await App.MainNavigationContainer.ClosePopup(this.page);
                        }
                    });

            this.BackButtonCommand = new Command(() => App.MainNavigationContainer.ClosePopup(this.page));
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // Sets the field directly, so no AddressToSave change notification is raised here. A
            // non-entry initData becomes null.
            this.addressToSave = initData as AddressBookEntry;

            // The address lines are joined with newlines. A missing Address makes the
            // null-conditional yield a null description instead of throwing.
            this.AddressDescription = this.addressToSave.Address?.AddressList.JoinAndTrim(Environment.NewLine);
        }

        /// <summary>
        /// Fires before page is loaded and prepares view
        /// </summary>
        public void IsAppearing()
        {
        }

        /// <summary>
        /// Sets the page
        /// </summary>
        /// <param name="page">Page</param>
        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
