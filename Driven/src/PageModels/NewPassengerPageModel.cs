/*
 * Collects a new passenger's details in a popup and hands them back to whoever listens. The view
 * edits the single ClientPassenger created in the constructor. SavePassengerCommand checks the
 * required fields, raises NewPassenger with that object and closes the popup given to SetPage, so
 * SetPage has to be called before a save can close anything.
 */
using System;
using System.Linq;
using Driven.Service;
using Driven.ResX;
using FreshMvvm;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using System.Windows.Input;
using Driven.Models;
using DashboardModels;

namespace Driven.PageModels
{
    public class NewPassengerPageModel : FreshBasePageModel
    {
        /// <summary>
        /// Stores the page active on this pagemodel
        /// </summary>
        private PopupPage page;

        /// <summary>
        /// Stores the new passenger being added from the popup
        /// </summary>
        private ClientPassenger passenger;
        public ClientPassenger Passenger
        {
            get { return passenger; }
            // The setter does not raise PropertyChanged, so the view only sees the instance that
            // is present when it binds.
            set 
            {
                passenger = value;
            }
        }

        public ICommand SavePassengerCommand { get; protected set; }

        /// <summary>
        /// Constructor for NewPassengerPageModel
        /// </summary>
        public NewPassengerPageModel()
        {
            Passenger = new ClientPassenger();

            SavePassengerCommand = new Command(async () => {
                //Check the supplied credentials are not empty
                if (string.IsNullOrEmpty(passenger.FirstName) || string.IsNullOrEmpty(passenger.SecondName) || string.IsNullOrEmpty(passenger.Email))
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "Unable to add passenger. Please fill in all required fields and try again.", AppResources.AlertOkText);
                    return;
                }

                // Listeners get the same object the form edited, not a copy;
                // PassengerPaymentPageModel adds it straight into the profile's passenger list.
                this.NewPassenger?.Invoke(this, passenger);
                await App.MainNavigationContainer.ClosePopup(page, true);
            });
        }

        public event EventHandler<Object> NewPassenger;

        public void IsAppearing()
        {
            
        }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
