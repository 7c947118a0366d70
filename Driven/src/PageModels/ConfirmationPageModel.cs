/*
 * Drives the screen shown after a booking is made. It displays the booking number and an optional
 * onward note from Init, and offers tracking, the booking list, a contact page and an
 * onward-booking popup. The popup page and its model are resolved once in the constructor. Each of
 * the popup's four events broadcasts a reset message through MessagingCenter, resends some of the
 * booking's waypoints as UpdateFromBookingConfirmation messages, closes popups and pops this page.
 * Init must run before those events fire, since the handlers read the booking it stores.
 */
using DashboardModels;
using Driven.Models;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ConfirmationPageModel : FreshBasePageModel
    {
        private int bookingNumber;
        private bool canTrackBooking;
        private bool showOnwardNote;
        private string onwardNote;
        /// <summary>
        /// Booking set by Init; the onward-popup handlers take its waypoints from here.
        /// </summary>
        private BookingSave booking;
        private OnwardBookingPageModel onwardBookingPageModel;
        private PopupPage onwardBookingPage;

        public int BookingNumber
        {
            get { return bookingNumber; }
            set
            {
                bookingNumber = value;
                RaisePropertyChanged(nameof(BookingNumber));
            }
        }
        public bool CanTrackBooking
        {
            get { return canTrackBooking; }
            set
            {
                canTrackBooking = value;
                RaisePropertyChanged(nameof(CanTrackBooking));
            }
        }

        public bool ShowOnwardNote
        {
            get { return showOnwardNote; }
            set
            {
                showOnwardNote = value;
                RaisePropertyChanged(nameof(ShowOnwardNote));
            }
        }

        public string OnwardNote
        {
            get { return onwardNote; }
            set
            {
                onwardNote = value;
                RaisePropertyChanged(nameof(OnwardNote));
            }
        }

        public string UniqueCode { get; set; }

        public ICommand OpenOnwardBookingPopup { get; protected set; }
        public ICommand ViewAllBookingsCommand { get; protected set; }
        public ICommand TrackBookingCommand { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }
        public ICommand OpenContactCommand { get; protected set; }

        public ConfirmationPageModel()
        {
            // Resolved once and reused, so repeated opens of the popup show the same page and
            // model, and the four handlers are subscribed only once.
            onwardBookingPage = App.MainNavigationContainer.ResolvePageModelForPopup<OnwardBookingPageModel>();
            onwardBookingPageModel = (OnwardBookingPageModel)onwardBookingPage.BindingContext;
            onwardBookingPageModel.OnwardBooking += OnwardBookingPageModel_OnwardBooking;
            onwardBookingPageModel.ReturnBooking += OnwardBookingPageModel_ReturnBooking;
            onwardBookingPageModel.RepeatBooking += OnwardBookingPageModel_RepeatBooking;
            onwardBookingPageModel.StartAgain += OnwardBookingPageModel_StartAgain;

            OpenOnwardBookingPopup = new Command(() =>
            {
                App.MainNavigationContainer.PushPopup(onwardBookingPage, true);
            });

            ViewAllBookingsCommand = new Command(async () =>
            {
                // With a modal stack count of 2, two pops are done and nothing is pushed. With a
                // count of 1, one pop is done, then after a 100 ms delay the bookings list page is
                // pushed on the main thread.
                bool popTwice = false;
                if(App.MainNavigationContainer.Navigation.ModalStack.Count > 1)
                {
                    popTwice = true;
                }

                // Sent before popping, so listeners reset the booking screen first.
                MessagingCenter.Send(this, "ResetScreen");
                await App.MainNavigationContainer.PopPage(true, true);
                if(popTwice)
                {
                    await App.MainNavigationContainer.PopPage(true, true);
                }
                else
                {
                    await Task.Delay(100);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await App.MainNavigationContainer.PushPage(FreshPageModelResolver.ResolvePageModel<ViewBookingsModel>(), true);
                    });
                }
            });

            TrackBookingCommand = new Command(async () =>
            {
                // Tracking is requested for this booking number and code, with
                // RequestMaxTimeMinutes set to 5 and the Booking tracking store.
                Page trackPage = FreshPageModelResolver.ResolvePageModel<TrackingPageModel>(new TrackingConfiguration
                {
                    BookingId = BookingNumber,
                    Code = UniqueCode,
                    RequestMaxTimeMinutes = 5,
                    Store = (int)TrackingStores.Booking
                });
                await App.MainNavigationContainer.PushPage(trackPage, true);
            });

            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.PopPage(true, true);
            });

            OpenContactCommand = new Command(async () =>
            {
                await App.MainNavigationContainer.PushPage("Contact Us");
            });
        }
        /// <summary>
        /// Starts afresh: the full reset message is sent and no waypoints are sent back.
        /// </summary>
        private void OnwardBookingPageModel_StartAgain(object sender, EventArgs e)
        {
            MessagingCenter.Send(this, "ResetScreen");
            App.MainNavigationContainer.CloseAllPopups(true);
            App.MainNavigationContainer.PopPage(true, true);
        }

        /// <summary>
        /// The reset message goes out first, without the current location, so listeners clear their
        /// state before the waypoints arrive.
        /// </summary>
        private async void OnwardBookingPageModel_ReturnBooking(object sender, EventArgs ea)
        {
            MessagingCenter.Send(this, "ResetScreenNoCurrentLocation");

            // SequenceNo is reassigned from 1 in the order the waypoints are iterated, so three
            // waypoints get 1, 2 and 3. Each waypoint is sent as soon as it is numbered.
            int sequence = 1;
            booking.Waypoints.Reverse();
            foreach(var waypoint in booking.Waypoints)
            {
                Waypoint wp1 = (Waypoint)waypoint;
                wp1.SequenceNo = sequence++;

                MessagingCenter.Send(wp1, "UpdateFromBookingConfirmation");
            }
            // Closing and popping run in a try block, so a navigation failure is logged instead of
            // escaping this async void handler.
            try
            {
                await App.MainNavigationContainer.CloseAllPopups(true);
                await App.MainNavigationContainer.PopPage(true, true);
            }
            catch(Exception e)
            {
                Logger.AddException(e, LogLevel.Error);
            }
        }

        /// <summary>
        /// Only the last waypoint is sent back, renumbered to 1.
        /// </summary>
        private void OnwardBookingPageModel_OnwardBooking(object sender, EventArgs ea)
        {
            MessagingCenter.Send(this, "ResetScreenNoCurrentLocation");

            Waypoint finalWp = (Waypoint)booking.Waypoints.LastOrDefault();
            finalWp.SequenceNo = 1;
            MessagingCenter.Send(finalWp, "UpdateFromBookingConfirmation");
            App.MainNavigationContainer.CloseAllPopups(true);
            App.MainNavigationContainer.PopPage(true, true);
        }

        /// <summary>
        /// Every waypoint is sent back with its SequenceNo unchanged.
        /// </summary>
        private void OnwardBookingPageModel_RepeatBooking(object sender, EventArgs ea)
        {
            MessagingCenter.Send(this, "ResetScreenNoCurrentLocation");
            foreach(var waypoint in booking.Waypoints)
            {
                MessagingCenter.Send((Waypoint)waypoint, "UpdateFromBookingConfirmation");
            }
            App.MainNavigationContainer.CloseAllPopups(true);
            App.MainNavigationContainer.PopPage(true, true);
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // initData is cast directly, so it must be a BookingConfirmationInit.
            var bookingInit = (BookingConfirmationInit)initData;
            BookingNumber = bookingInit.BookingNumber;
            CanTrackBooking = bookingInit.CanTrack;
            UniqueCode = bookingInit.UniqueCode;
            booking = bookingInit.Booking;

            // The note is shown only when it is non-empty; otherwise ShowOnwardNote keeps its
            // current value.
            if(!string.IsNullOrEmpty(bookingInit.OnwardNote))
            {
                OnwardNote = bookingInit.OnwardNote;
                ShowOnwardNote = true;
            }
        }
    }
}
