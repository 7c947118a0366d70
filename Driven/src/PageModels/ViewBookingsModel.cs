/*
 * Backs a two-tab bookings screen, with active bookings and completed bookings loaded from the
 * booking service into separate collections. Each tab has its own refresh flag, its own no-data
 * flag and its own no-network flag. IndicatorPosition selects the tab, with 0 for active and 1 for
 * completed. PositionSelectedCommand reloads whichever tab is selected, and the refresh commands
 * reload one list directly. Opening or tracking a booking first fetches the full booking, then
 * pushes the matching page. Those commands share the Refreshing flag with the active list loader.
 */
using DashboardModels;
using Booking = DashboardModels.Booking;
using Driven.ResX;
using Driven.Service;
using Driven.Models;
using FreshMvvm;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ViewBookingsModel : FreshBasePageModel
    {
        #region Fields

        IBooking bookingService;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Holds the active bookings; GetActiveBookings replaces the whole collection on each
        /// successful load.
        /// </summary>
        ObservableCollection<Booking> bookings;

        public ObservableCollection<Booking> Bookings
        {
            get { return bookings; }
            set
            {
                bookings = value;
                RaisePropertyChanged(nameof(Bookings));
            }
        }

        /// <summary>
        /// Holds the completed bookings; GetCompletedBookings replaces it the same way.
        /// </summary>
        ObservableCollection<Booking> bookingsCompleted;

        public ObservableCollection<Booking> BookingsCompleted
        {
            get { return bookingsCompleted; }
            set
            {
                bookingsCompleted = value;
                RaisePropertyChanged(nameof(BookingsCompleted));
            }
        }

        /// <summary>
        /// PositionSelectedCommand reads 0 as the active tab and 1 as the completed tab; any other
        /// value loads nothing.
        /// </summary>
        int indicatorPosition;
        public int IndicatorPosition
        {
            get { return indicatorPosition; }
            set
            {
                indicatorPosition = value;
                RaisePropertyChanged(nameof(IndicatorPosition));
            }
        }

        /// <summary>
        /// Shared by the active list loader and by the view and track commands, so any of them can
        /// show or clear the same busy indicator.
        /// </summary>
        bool refreshing;
        public bool Refreshing
        {
            get { return refreshing; }
            set
            {
                refreshing = value;
                RaisePropertyChanged(nameof(Refreshing));
            }
        }

        bool completedRefreshing;
        public bool CompletedRefreshing
        {
            get { return completedRefreshing; }
            set
            {
                completedRefreshing = value;
                RaisePropertyChanged(nameof(CompletedRefreshing));
            }
        }

        /// <summary>
        /// The active bookings no network error.
        /// </summary>
        bool activeBookingsNoNetworkError;

        /// <summary>
        /// Gets or sets a value indicating whether this instance has active bookings no network error.
        /// </summary>
        /// <value><c>true</c> if this instance has active bookings no network error; otherwise, <c>false</c>.</value>
        public bool ActiveBookingsNoNetworkError
        {
            get { return activeBookingsNoNetworkError; }
            set
            {
                activeBookingsNoNetworkError = value;
                RaisePropertyChanged(nameof(ActiveBookingsNoNetworkError));
            }
        }

        /// <summary>
        /// The completed bookings no network error.
        /// </summary>
        bool completedBookingsNoNetworkError;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Driven.PageModels.ViewBookingsModel"/> completed bookings no network error.
        /// </summary>
        /// <value><c>true</c> if completed bookings no network error; otherwise, <c>false</c>.</value>
        public bool CompletedBookingsNoNetworkError
        {
            get { return completedBookingsNoNetworkError; }
            set
            {
                completedBookingsNoNetworkError = value;
                RaisePropertyChanged(nameof(CompletedBookingsNoNetworkError));
            }
        }

        /// <summary>
        /// The completed bookings no data.
        /// </summary>
        bool completedBookingsNoData;

        /// <summary>
        /// Gets or sets a value indicating whether this instance has completed bookings no data.
        /// </summary>
        /// <value><c>true</c> if this instance has bookings no data; otherwise, <c>false</c>.</value>
        public bool CompletedBookingsNoData
        {
            get { return completedBookingsNoData; }
            set
            {
                completedBookingsNoData = value;
                RaisePropertyChanged(nameof(CompletedBookingsNoData));
            }
        }

        /// <summary>
        /// The active bookings no data.
        /// </summary>
        bool activeBookingsNoData;

        /// <summary>
        /// Gets or sets a value indicating whether this instance has booking no data.
        /// </summary>
        /// <value><c>true</c> if this instance has booking no data; otherwise, <c>false</c>.</value>
        public bool ActiveBookingsNoData
        {
            get { return activeBookingsNoData; }
            set
            {
                activeBookingsNoData = value;
                RaisePropertyChanged(nameof(ActiveBookingsNoData));
            }
        }

        #endregion Properties

        #region Commands

        public ICommand PositionSelectedCommand { get; protected set; }

        public ICommand ViewBookingCommand { get; protected set; }

        public ICommand ChangePosition { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        /// <summary>
        /// Gets the track booking button command.
        /// </summary>
        /// <value>The track booking button command.</value>
        public ICommand TrackBookingCommand { get; protected set; }

        /// <summary>
        /// Gets the get bookings button command.
        /// </summary>
        /// <value>The get bookings button command.</value>
        public ICommand RefreshBookings { get; protected set; }

        public ICommand RefreshCompletedBookings { get; protected set; }

        #endregion Commands

        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the ViewBookingsModel class.
        /// </summary>
        /// <param name="bookingService">Booking service.</param>
        public ViewBookingsModel(IBooking bookingService)
        {
            // Empty collections are created up front so bindings have something to show before the
            // first load.
            this.bookingService = bookingService;

            Bookings = new ObservableCollection<Booking>();
            BookingsCompleted = new ObservableCollection<Booking>();

            // Ignores cancelled bookings. For any other booking it fetches the full booking, with
            // null as the second argument, before navigating.
            ViewBookingCommand = new Command<Booking>(async (Booking booking) =>
            {
                if (booking.Canceled == true)
                {
                    return;
                }
              
                FullBooking fullBooking = null;

                Refreshing = true;

                try
                {
                    fullBooking = await bookingService.RetrieveFullBooking(booking.BookingId, null);
                }
                catch (Exception)
                {
                    // After the alert, fullBooking is still null, so the check below ends the
                    // command without navigating.
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                }

                // Covers both a failed call and a service that returned null; either way the busy
                // flag is cleared and nothing is pushed.
                if (fullBooking == null)
                {
                    Refreshing = false;
                    return;
                }

                // The full booking is passed as init data to MainPageModel. The busy flag is
                // cleared only after the push completes.
                await App.MainNavigationContainer.PushPage(FreshPageModelResolver.ResolvePageModel<MainPageModel>(fullBooking), true, true);

                Refreshing = false;
            });

            // Moves the tab indicator without loading anything; loading is done by
            // PositionSelectedCommand.
            ChangePosition = new Command<int>((value) => {
                IndicatorPosition = value;
            });

            BackButtonCommand = new Command(() =>
            {
                // Pops the current page without awaiting the navigation.
                App.MainNavigationContainer.PopPage(true, true);
            });

            // Follows the same fetch-then-navigate steps as ViewBookingCommand, except that
            // cancelled bookings are not skipped here.
            TrackBookingCommand = new Command<Booking>(async (Booking booking) =>
            {
                FullBooking fullBooking = null;

                Refreshing = true;

                try
                {
                    fullBooking = await bookingService.RetrieveFullBooking(booking.BookingId, null);
                }
                catch (Exception)
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                }

                if (fullBooking == null)
                {
                    Refreshing = false;
                    return;
                }

                // The tracking page gets the booking id, the unique code from the full booking, a
                // 5-minute request limit and the booking store value cast to int.
                Page trackingPage = FreshPageModelResolver.ResolvePageModel<TrackingPageModel>(
                    new TrackingConfiguration
                    {
                        BookingId = booking.BookingId,
                        Code = fullBooking.UniqueCode,
                        RequestMaxTimeMinutes = 5,
                        Store = (int)TrackingStores.Booking
                    });
                
                await App.MainNavigationContainer.PushPage(trackingPage, true, true);
                Refreshing = false;
            });

            RefreshBookings = new Command(async () =>
            {
                await GetActiveBookings();
            });

            RefreshCompletedBookings = new Command(async () =>
            {
                await GetCompletedBookings();
            });

            // Loads the tab chosen by IndicatorPosition. The loaders also set and clear the same
            // flags themselves.
            PositionSelectedCommand = new Command(async () =>
            {
                if (IndicatorPosition == 0)
                {
                    Refreshing = true;

                    await GetActiveBookings();

                    Refreshing = false;
                }
                else if (IndicatorPosition == 1)
                {
                    CompletedRefreshing = true;

                    await GetCompletedBookings();

                    CompletedRefreshing = false;
                }
            });
        }

        /// <summary>
        /// Clears both status flags, then asks for page 1 of bookings, ordered ascending by booking
        /// time, with fixed culture labels. An exception sets the network error flag. A null result
        /// without an exception counts as no data. A successful result replaces Bookings.
        /// </summary>
        async Task GetActiveBookings()
        {
            ActiveBookingsNoData = false;
            ActiveBookingsNoNetworkError = false;
            Refreshing = true;

            BookingsWrapper bookingsWrapper = null;
            try
            {
                var getBookingsOptions = new GetBookingOptions()
                {
                    Culture = new BookingCultureOptions() { Lead = "Lead", Tba = "TBA", ToFollow = "To follow" },
                    OrderOn = GetBookingOptions.Order.BookedFor,
                    OrderOnMode = GetBookingOptions.OrderMode.Ascending,
                    PageNumber = 1
                };

                bookingsWrapper = await bookingService.Retrieve(getBookingsOptions);
            }
            catch (Exception)
            {
                ActiveBookingsNoNetworkError = true;
            }

            if (bookingsWrapper != null)
            {
                // Empties the current collection before a new one built from the result replaces
                // it.
                Bookings.Clear();

                // Sorting only runs for three or more bookings. For example, with two bookings
                // where the earlier one is cancelled, the cancelled one keeps the order the
                // service returned and stays first.
                if (bookingsWrapper.Bookings.Count > 2)
                {
                    // Sort bookings by status, then by date within it, so cancelled bookings go to
                    // the end (false sorts before true); one sort, as List.Sort is not stable.
                    bookingsWrapper.Bookings.Sort(delegate (Booking x, Booking y)
                    {
                        int result = x.Canceled.CompareTo(y.Canceled);
                        // Ties on the cancelled flag fall back to ascending booking time.
                        return result != 0 ? result : DateTime.Compare(x.BookedFor, y.BookedFor);
                    });
                }
                Bookings = new ObservableCollection<Booking>(bookingsWrapper.Bookings);

                // A successful but empty result shows the no-data state rather than a network
                // error.
                if (Bookings.Count == 0)
                {
                    ActiveBookingsNoData = true;
                }
            }
            else
            {
                // A null result with no exception is treated as an empty list.
                if (!ActiveBookingsNoNetworkError)
                {
                    ActiveBookingsNoData = true;
                }
            }

            Refreshing = false;
        }

        /// <summary>
        /// Mirrors GetActiveBookings for completed bookings: it uses RetrieveCompleted, its own
        /// flags, and a sort by date only.
        /// </summary>
        async Task GetCompletedBookings()
        {
            CompletedBookingsNoData = false;
            CompletedBookingsNoNetworkError = false;
            CompletedRefreshing = true;

            BookingsWrapper completedBookingsWrapper = null;
            try
            {
                var getBookingsOptions = new GetBookingOptions()
                {
                    Culture = new BookingCultureOptions() { Lead = "Lead", Tba = "TBA", ToFollow = "To follow" },
                    OrderOn = GetBookingOptions.Order.BookedFor,
                    OrderOnMode = GetBookingOptions.OrderMode.Ascending,
                    PageNumber = 1
                };
                completedBookingsWrapper = await bookingService.RetrieveCompleted(getBookingsOptions);
            }
            catch (Exception)
            {
                CompletedBookingsNoNetworkError = true;
            }

            if (completedBookingsWrapper != null)
            {
                BookingsCompleted.Clear();

                // As above, sorting only runs for three or more bookings; smaller lists keep the
                // service's order.
                if (completedBookingsWrapper.Bookings.Count > 2)
                {
                    // Sort bookings by date
                    completedBookingsWrapper.Bookings.Sort(delegate (Booking x, Booking y) {
                        return DateTime.Compare(x.BookedFor, y.BookedFor);
                    });
                }
                BookingsCompleted = new ObservableCollection<Booking>(completedBookingsWrapper.Bookings);

                if (BookingsCompleted.Count == 0)
                {
                    CompletedBookingsNoData = true;
                }
            }
            else
            {
                // A null result shows no data only when no network error was recorded.
                if (!CompletedBookingsNoNetworkError)
                {
                    CompletedBookingsNoData = true;
                }
            }

            CompletedRefreshing = false;
        }
        #endregion Constructor(s)

        #region FreshBasePageModel Events

        /// <summary>
        /// Adds nothing to the base call, so no bookings are loaded when the view appears; the
        /// lists fill only through the commands.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
        }

        #endregion
    }
}
