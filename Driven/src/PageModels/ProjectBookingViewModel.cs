/*
 * Page model for one booking inside a project, filled from an InitData object passed to Init. Init
 * copies the project and booking, and picks the itinerary flags and the initial ShowPDF value from
 * the itinerary's Date and Status. It enables tracking only for a pickup today that has a driver
 * and location id 11. While the view is showing, a five-minute timer and the app's
 * return-from-background event both raise ShowOutOfDateMessage. RefreshCommand refetches active
 * projects through IBooking, swaps in the matching booking, clears the message and restarts the
 * timer. The remaining commands push the itinerary page, the tracking page or the call popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Driven.Models;
using Driven.Controls;
using Driven.Service;
using FreshMvvm;
using Xamarin.Essentials;
using Xamarin.Forms;
using DashboardModels;


namespace Driven.PageModels
{
    public class ProjectBookingViewModel : FreshBasePageModel
    {
        /// <summary>
        /// Init casts its argument to this type with `as`, so the caller must pass an InitData
        /// instance.
        /// </summary>
        public class InitData
        {
            public int ProjectId { get; set; }
            public string ProjectName { get; set; }
            public ProjectBooking Booking { get; set; }
            public DashboardModels.Itinerary Itinerary { get; set; }
            public bool IsCompleted { get; set; }

        }
        private string projectName;
        public string ProjectName
        {
            get => projectName;
            set
            {
                projectName = value;
                RaisePropertyChanged(nameof(ProjectName));
            }
        }
        /// <summary>
        /// Set only by Init; RefreshCommand uses it to find this project among the refetched active
        /// projects.
        /// </summary>
        private int ProjectId;
        private ProjectBooking booking;
        public ProjectBooking Booking
        {
            get => booking;
            set
            {
                booking = value;
                RaisePropertyChanged(nameof(Booking));
            }
        }
        private bool actionButtonsVisible;
        public bool ActionButtonsVisible
        {
            get => actionButtonsVisible;
            set
            {
                actionButtonsVisible = value;
                RaisePropertyChanged(nameof(ActionButtonsVisible));
            }
        }

        private bool showAllPassengers;
        public bool ShowAllPassengers
        {
            get => showAllPassengers;
            set
            {
                showAllPassengers = value;
                RaisePropertyChanged(nameof(ShowAllPassengers));
            }
        }
        private bool showPDF;
        public bool ShowPDF
        {
            get => showPDF;
            set
            {
                showPDF = value;
                RaisePropertyChanged(nameof(ShowPDF));
            }
        }
        private bool isRefreshing;
        public bool IsRefreshing
        {
            get => isRefreshing;
            set
            {
                isRefreshing = value;
                RaisePropertyChanged(nameof(IsRefreshing));
            }
        }
        private bool trackingEnabled;
        public bool TrackingEnabled
        {
            get => trackingEnabled;
            set
            {
                trackingEnabled = value;
                RaisePropertyChanged(nameof(TrackingEnabled));
            }
        }
        private bool showOutOfDateMessage;
        public bool ShowOutOfDateMessage
        {
            get => showOutOfDateMessage;
            set
            {
                showOutOfDateMessage = value;
                RaisePropertyChanged(nameof(ShowOutOfDateMessage));
            }
        }
        private bool itineraryProcessing;
        public bool ItineraryProcessing
        {
            get => itineraryProcessing; 
            set
            {
                itineraryProcessing = value;
                RaisePropertyChanged(nameof(ItineraryProcessing));
            }
        }

        private bool noItinerary;
        public bool NoItinerary
        {
            get => noItinerary;
            set
            {
                noItinerary = value;
                RaisePropertyChanged(nameof(NoItinerary));
            }
        }
        public ICommand ActionButtonToggleCommand { get; protected set; }
        public ICommand ItineraryCommand { get; protected set; }
        public ICommand TrackCommand { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }
        public ICommand CallCommand { get; protected set; }
        public ICommand ToggleShowAllPassengersCommand { get; protected set; }
        public ICommand RefreshCommand { get; protected set; }

        /// <summary>
        /// Set to the current time by Init and after each successful refresh.
        /// </summary>
        DateTime lastRefreshTime;
        /// <summary>
        /// Kept from Init; it decides the itinerary flags there and is handed on to the itinerary
        /// page.
        /// </summary>
        DashboardModels.Itinerary itinerary;

        public ProjectBookingViewModel(IBooking bookingService)
        {
            ActionButtonToggleCommand = new Command((sender) =>
            {
                ActionButtonsVisible = !ActionButtonsVisible;
            });
            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.PopPage(true);
            });

            // openingItinerary is true while the push is awaited, and the canExecute delegate
            // reports false during that time.
            ItineraryCommand = new Command(async () =>
            {
                openingItinerary = true;
                var itineraryPage = FreshPageModelResolver.ResolvePageModel<ItineraryViewModel>(new ItineraryViewModel.ItineraryViewInit
                {
                    ProjectName = ProjectName,
                    Itinerary = itinerary
                });

                await App.MainNavigationContainer.PushPage(itineraryPage, true, true);
                openingItinerary = false;
            }, () => !openingItinerary);
		
			CallCommand = new Command(async () =>
            {
                // Booking is the init data, which ProjectCallPopupModel.Init casts back to a
                // ProjectBooking.
                var callPage = FreshPageModelResolver
                    .ResolvePageModel<ProjectCallPopupModel>(Booking);
                var page = callPage as Rg.Plugins.Popup.Pages.PopupPage;
                await App.MainNavigationContainer.PushPopup(page);
            });

            RefreshCommand = new Command(async () =>
            {
                IsRefreshing = true;
                try
                {
                    var projects = await bookingService.RetrieveActiveProjects(true);
                    // If the project or the booking is not found, the current Booking stays in
                    // place, but the time, message and timer are still reset.
                    var proj = projects.FirstOrDefault(p => p.ProjectId == ProjectId);
                    if (proj != null)
                    {
                        var booking = proj.Bookings.FirstOrDefault(b => b.ReservationId == this.Booking.ReservationId);
                        if (booking != null)
                        {
                            // The fetched booking's ShowDetails is replaced with the current
                            // value, so the choice Init made from the itinerary survives the swap.
                            booking.ShowDetails = this.Booking.ShowDetails;
                            this.Booking = booking;
                        }
                    }
                    lastRefreshTime = DateTime.Now;
                    ShowOutOfDateMessage = false;
                    // Stopping and then starting restarts the five-minute countdown from now. The
                    // null check covers a refresh before ViewIsAppearing has created the timer.
                    viewTimer?.Stop();
                    viewTimer?.Start();
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so a failed refresh leaves the
                    // current data and the out-of-date message unchanged.
                    Logger.AddException(ex);
                }
                finally
                {
                    // IsRefreshing is reset here so it returns to false on both success and
                    // failure.
                    IsRefreshing = false;
                }
            });

            TrackCommand = new Command(async () =>
            {
                // A booking with no pickup time gets DateTime.MinValue as BookedFor.
                FullBooking model = new FullBooking
                {
                    Driver = Booking.Driver,
                    Vehicle = Booking.Vehicle,
                    Waypoints = new List<DashboardModels.Waypoint>(),
                    BookedFor = Booking.PickupDateTime ?? DateTime.MinValue
                };
                // Every booking waypoint is copied as a Pickup-type waypoint, whatever its
                // position, with Detail as its description.
                foreach (var waypoint in Booking.Waypoints)
                {
                    model.Waypoints.Add(new DashboardModels.Waypoint()
                    {
                        Type = WaypointType.Pickup,
                        Description = waypoint.Detail
                    });
                }

                // The tracking page is keyed by the booking's ReservationId and UniqueCode.
                Page trackingPage = FreshPageModelResolver.ResolvePageModel<TrackingPageModel>(new TrackingConfiguration()
                {
                    BookingId = Booking.ReservationId,
                    Code = Booking.UniqueCode,
                    RequestMaxTimeMinutes = 5,
                    Store = (int)TrackingConfiguration.StoreType.BrileNix,
                    Booking = model
                });

                await App.MainNavigationContainer.PushPage(trackingPage, true, true);
            });
            ToggleShowAllPassengersCommand = new Command(() =>
            {
                ShowAllPassengers = !ShowAllPassengers;
            });
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            var data = initData as InitData;
            this.ProjectId = data.ProjectId;
            ProjectName = data.ProjectName;
			Booking = data.Booking;
            // This default comes from IsCompleted, and the first two itinerary cases below
            // override it to false.
            ShowPDF = !data.IsCompleted;
            this.itinerary = data.Itinerary;

            // Date missing and Status false means there is no itinerary. Date set and Status false
            // means it is still processing. Status true means details are shown, whatever the
            // Date. Only the last case keeps the ShowPDF default.
            if (!this.itinerary.Date.HasValue && !this.itinerary.Status)
            {
                ItineraryProcessing = false;
                NoItinerary = true;
                Booking.ShowDetails = false;
                ShowPDF = false;
            }
            else if (this.itinerary.Date.HasValue && !this.itinerary.Status)
            {
                ItineraryProcessing = true;
                NoItinerary = false;
                Booking.ShowDetails = false;
                ShowPDF = false;
            }
            else
            {
                ItineraryProcessing = false;
                NoItinerary = false;
                Booking.ShowDetails = true;
            }

            // TrackingEnabled is only ever set to true here. Otherwise it keeps its default of
            // false, for example for a pickup tomorrow or a booking with no driver.
            if (data.Booking.PickupDateTime is DateTime picktime)
            {
                if (picktime.Date == DateTime.Now.Date && Booking.Driver != null && Booking.LocationId == 11)
                {
                    TrackingEnabled = true;
                }
            }
            lastRefreshTime = DateTime.Now;
        }

        MyTimer viewTimer;

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // A new timer is built on each appearance, and its callback sets ShowOutOfDateMessage
            // once five minutes have passed.
            viewTimer = new MyTimer(TimeSpan.FromMinutes(5), () =>
            {
                ShowOutOfDateMessage = true;
            }, false);
            viewTimer.Start();
            // Removing the handler before adding it means repeated appearances never attach it
            // twice.
            App.ReturnedFromBackground -= App_ReturnedFromBackground;
            App.ReturnedFromBackground += App_ReturnedFromBackground;
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);

            // Stopping the timer and detaching the handler keeps a hidden page from raising the
            // out-of-date message.
            viewTimer?.Stop();
            App.ReturnedFromBackground -= App_ReturnedFromBackground;
        }
        bool openingItinerary;

        private void App_ReturnedFromBackground(object sender, EventArgs e)
        {
            // Coming back from the background always marks the data as possibly stale, until the
            // next successful refresh clears it.
            ShowOutOfDateMessage = true;
        }
    }
}
