/*
 * Offers the follow-up choices after a booking in a popup: onward, return, repeat or start again.
 * Each choice only raises its matching event for a subscriber to act on and leaves the popup open.
 * Only the back command closes it, using the page stored by SetPage.
 */
using System;
using Rg.Plugins.Popup.Pages;
using FreshMvvm;
using Xamarin.Forms;
using System.Windows.Input;

namespace Driven.PageModels
{
    public class OnwardBookingPageModel : FreshBasePageModel
    {
        /// <summary>
        /// Stores the page active on this pagemodel
        /// </summary>
        private PopupPage page;

        public ICommand BackButtonCommand { get; protected set; }

        public ICommand OnwardBookingCommand { get; protected set; }

        public ICommand ReturnBookingCommand { get; protected set; }

        public ICommand RepeatBookingCommand { get; protected set; }

        public ICommand StartAgainCommand { get; protected set; }

        /// <summary>
        /// All four events carry empty EventArgs, so a subscriber tells them apart only by which
        /// event fired.
        /// </summary>
        public event EventHandler OnwardBooking;

        public event EventHandler ReturnBooking;

        public event EventHandler RepeatBooking;

        public event EventHandler StartAgain;

        /// <summary>
        /// Constructor for OnwardBookingPageModel
        /// </summary>
        public OnwardBookingPageModel()
        {
            BackButtonCommand = new Command(() => {
                // ClosePopup is not awaited, so the command returns before the close finishes.
                App.MainNavigationContainer.ClosePopup(page, true);
            });

            OnwardBookingCommand = new Command(() => {
                this.OnwardBooking?.Invoke(this, new EventArgs());
            });

            ReturnBookingCommand = new Command(() => {
                this.ReturnBooking?.Invoke(this, new EventArgs());
            });

            RepeatBookingCommand = new Command(() => {
                this.RepeatBooking?.Invoke(this, new EventArgs());
            });

            StartAgainCommand = new Command(() => {
                this.StartAgain?.Invoke(this, new EventArgs());
            });
        }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
