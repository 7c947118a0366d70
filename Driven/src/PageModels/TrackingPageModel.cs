/*
 * Drives a live booking-tracking map. On a pool thread, Init loads the booking from the
 * configuration or the booking service, picks a WebSocket or SSE tracking service by a booking
 * flag, subscribes to its events, starts it, and builds the waypoint list and map bounds. Service
 * events then update bound properties and move pins tagged "pickup", "dropoff" and "driver",
 * gliding the car between fixes and re-fitting the camera around all pins. Changes to Pins and the
 * polyline are queued to the main thread; other property sets happen on whichever thread raises
 * the event. The service is ended when the view disappears.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Driven.Models;
using Driven.Pages;
using Driven.Service;
using Driven.ViewModels;
using DashboardModels;
using FreshMvvm;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.GoogleMaps.Bindings;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Driven.PageModels
{
    public class TrackingPageModel : FreshBasePageModel
    {
        /// <summary>
        /// Allows one car animation at a time. A fix that arrives mid-glide blocks in Wait until
        /// the previous glide releases it, so pin moves from two animations never interleave.
        /// </summary>
        private SemaphoreSlim animationSemaphore = new SemaphoreSlim(1, 1);

        private FullBooking booking;
        private int waypointCount;
        private WaypointViewModel nextWaypoint;
        private List<WaypointViewModel> waypoints;
        private bool isBusy;
        private ObservableCollection<Polyline> historicalPolyline;
        private ObservableCollection<Pin> pins;
        private Vehicle vehicle;
        private Driver driver;
        private string driverImageSource;
        private string status;
        private string eta;
        private bool showEta;
        private string descriptionText;
        private string bookingId;
        private string lastUpdateText;
        private bool isStatusAvailable;

        private ITracking trackingService;
        private IBooking bookingService;
        private TrackingPage page;

        private TrackingConfiguration configuration;

        /// <summary>
        /// Stays at default(Position), latitude and longitude 0, until the first car fix.
        /// UpdateCarMarker uses this to tell a first placement from a move it should animate.
        /// </summary>
        private Position lastCarLocation;


        public TrackingPageModel(IBooking bookingService)
        {
            this.bookingService = bookingService;

            Pins = new ObservableCollection<Pin>();

            HistoricalPolyline = new ObservableCollection<Polyline>();

            IsBusy = false;

            CallDriverCommand = new Command(async () => { await CallDriver(); });

            CloseModalCommand = new Command(async () => { await App.MainNavigationContainer.PopPage(true, true); });

            // Until the tracking service sends a photo URI, the image source is the configured
            // driver-photo format filled with "0".
            DriverImageSource = string.Format(ApiConfiguration.DriverPhoto, "0");
        }

        public ICommand CloseModalCommand { get; protected set; }

        public FullBooking Booking
        {
            get => booking;
            set
            {
                booking = value;
                RaisePropertyChanged();
            }
        }

        public int WaypointCount
        {
            get => waypointCount;
            set
            {
                waypointCount = value;
                RaisePropertyChanged();
            }
        }

        public WaypointViewModel NextWaypoint
        {
            get => nextWaypoint;
            set
            {
                nextWaypoint = value;
                RaisePropertyChanged();
            }
        }

        public List<WaypointViewModel> Waypoints
        {
            get => waypoints;
            set
            {
                waypoints = value;
                RaisePropertyChanged();
            }
        }

        public bool IsBusy
        {
            get => isBusy;
            set
            {
                isBusy = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Rebuilt by LoadBooking from the waypoints that have a location.
        /// </summary>
        public List<Position> MapBoundsPositions { get; private set; }

        public ObservableCollection<Polyline> HistoricalPolyline
        {
            get => historicalPolyline;
            set
            {
                historicalPolyline = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<Pin> Pins
        {
            get => pins;
            set
            {
                pins = value;
                RaisePropertyChanged();
            }
        }


        public Vehicle Vehicle
        {
            get => vehicle;
            set
            {
                vehicle = value;
                RaisePropertyChanged();
            }
        }


        public Driver Driver
        {
            get => driver;
            set
            {
                driver = value;
                RaisePropertyChanged();
            }
        }

        public string DriverImageSource
        {
            get => driverImageSource;
            set
            {
                driverImageSource = value;
                RaisePropertyChanged();
            }
        }

        public string Status
        {
            get => status;
            set
            {
                status = value;
                RaisePropertyChanged();
            }
        }

        public string Eta
        {
            get => eta;
            set
            {
                eta = value;
                RaisePropertyChanged();
            }
        }

        public bool ShowEta
        {
            get => showEta;
            set
            {
                showEta = value;
                RaisePropertyChanged();
            }
        }

        public string DescriptionText
        {
            get => descriptionText;
            set
            {
                descriptionText = value;
                RaisePropertyChanged();
            }
        }

        public string BookingId
        {
            get => bookingId;
            set
            {
                bookingId = value;
                RaisePropertyChanged();
            }
        }

        public string LastUpdateText
        {
            get => lastUpdateText;
            set
            {
                lastUpdateText = value;
                RaisePropertyChanged();
            }
        }

        public bool IsStatusAvailable
        {
            get => isStatusAvailable;
            set
            {
                isStatusAvailable = value;
                RaisePropertyChanged();
            }
        }

        public ICommand CallDriverCommand { get; protected set; }

        /// <summary>
        /// The view binds to this object; ZoomToBounds issues its camera moves through it.
        /// </summary>
        public AnimateCameraRequest AnimateCameraRequest { get; } = new AnimateCameraRequest();

        /// <summary>
        /// Dials the driver's number with all whitespace removed, e.g. "07 123 456" becomes
        /// "07123456". It falls back to the fixed number when the driver or the number is missing.
        /// Phone permission is requested only if it is not already granted, and if it is still not
        /// granted no call is made.
        /// </summary>
        private async Task CallDriver()
        {
            string numberToCall = "+442079460000";

            if (!string.IsNullOrEmpty(Driver?.PhoneNumber))
            {
                numberToCall = new string(Driver.PhoneNumber.Where(c => !char.IsWhiteSpace(c)).ToArray());
            }

            var checkPermissionStatus = await PermissionHelper.CheckPermission<Permissions.Phone>();
            if (checkPermissionStatus != PermissionStatus.Granted)
            {
                checkPermissionStatus = await PermissionHelper.GetPermission<Permissions.Phone>();
            }

            if (checkPermissionStatus == PermissionStatus.Granted)
            {
                DependencyService.Get<Platform.IMakeCall>().MakePhoneCall(numberToCall);
            }
        }

        public void SetPage(TrackingPage page)
        {
            this.page = page;
        }

        /// <summary>
        /// Expects initData to be a TrackingConfiguration. BookingId is shown at once, while the
        /// rest of loading is deferred.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);

            configuration = initData as TrackingConfiguration;

            BookingId = configuration.BookingId.ToString();

            // LoadBooking calls page model methods that block render thread & prevent loading spinner anim from working
            // therefore, load the booking asynchronously using task.run
            Task.Run(async () =>
            {
                // Any exception from LoadBooking is caught and dropped here, without logging at
                // this level.
                try
                {
                    await LoadBooking();
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// Uses the booking carried in the configuration if there is one, otherwise fetches it by
        /// id and code. A fetch failure is logged as a warning, and Booking keeps its previous
        /// value.
        /// </summary>
        private async Task LoadBooking()
        {
            Logger.Add(nameof(TrackingPageModel) + ": " + nameof(LoadBooking) + "()", Models.LogLevel.Debug);

            if (configuration.Booking != null)
            {
                Booking = configuration.Booking;
            }
            else
            {
                try
                {
                    Booking = await bookingService.RetrieveFullBooking(configuration.BookingId, configuration.Code); 
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Warning);
                    // could not load booking data
                }
            }

            // The booking's flag picks the transport: WebSockets when set, server-sent events
            // otherwise. Both are built from the same configuration.
            if (Booking.UseNewTrackingAPI)
            {
                trackingService = new TrackingWebSockets(configuration);
            }
            else
            {
                trackingService = new TrackingSSE(configuration);
            }


            // Handlers are attached before Start, so events raised as soon as the service starts
            // are not missed.
            SubscribeEvents();

            trackingService.Start();

            // A provisional next waypoint taken from the first booking entry; it is replaced below
            // once the full list is built.
            NextWaypoint = new WaypointViewModel
            {
                MaxSequenceNumber = Booking.Waypoints.Count,
                Mode = WaypointMode.Address,
                SequenceNumber = Booking.Waypoints[0].SequenceNo,
                Waypoint = Booking.Waypoints[0]
            };

            List<WaypointViewModel> waypointViewModels = new List<WaypointViewModel>();

            MapBoundsPositions = new List<Position>();

            foreach (var waypoint in Booking.Waypoints)
            {                
                WaypointViewModel waypointViewModel = new WaypointViewModel
                {
                    MaxSequenceNumber = Booking.Waypoints.Count,
                    Mode = WaypointMode.Address,
                    SequenceNumber = waypoint.SequenceNo,
                    Waypoint = waypoint
                };

                // Mode checks run in order, and a later match overrides an earlier one: private
                // flight beats flight, and flight or airport beats the Text mode of an
                // intermediate stop. For example, an intermediate waypoint with an airport but no
                // flight ends as AirportNoFlightDetails.
                if (waypoint.Type == WaypointType.Intermediate)
                {
                    waypointViewModel.Mode = WaypointMode.Text;
                }

                if (waypoint.Flight != null)
                {
                    waypointViewModel.Mode = WaypointMode.Flight;
                }

                if (waypoint.Airport != null && waypoint.Flight == null)
                {
                    waypointViewModel.Mode = WaypointMode.AirportNoFlightDetails;
                }

                if (waypoint.PrivateFlight != null)
                {
                    waypointViewModel.Mode = WaypointMode.PrivateFlight;
                }

                waypointViewModels.Add(waypointViewModel);

                // Only waypoints with a location feed MapBoundsPositions, each coordinate
                // converted to the double that Position takes.
                if (waypoint.Location != null)
                {
                    MapBoundsPositions.Add(new Position(Convert.ToDouble(waypoint.Location.Latitude), Convert.ToDouble(waypoint.Location.Longitude)));
                }
            }

            var firstWaypoint = waypointViewModels.FirstOrDefault();

            // The pickup pin is placed from the first listed waypoint, if it has a location,
            // before any tracking event arrives.
            if (firstWaypoint?.Waypoint.Location != null)
            {
                AddOrUpdatePin(new Position(Convert.ToDouble(firstWaypoint.Waypoint.Location.Latitude), Convert.ToDouble(firstWaypoint.Waypoint.Location.Longitude)), "pickup", BitmapDescriptorFactory.FromBundle("pickup_48.png"));
            }

            // The next waypoint becomes the one numbered 1, or null if no waypoint has that
            // number.
            NextWaypoint = waypointViewModels.FirstOrDefault(w => w.SequenceNumber == 1);
            Waypoints = waypointViewModels;

            WaypointCount = Booking.Waypoints.Count;
        }

        /// <summary>
        /// Each handler is removed before it is added, so calling this again on the same service
        /// leaves exactly one subscription per event.
        /// </summary>
        private void SubscribeEvents()
        {
            trackingService.UpdateCarMarker -= TrackingService_UpdateCarMarker;
            trackingService.UpdateCarMarker += TrackingService_UpdateCarMarker;

            trackingService.SetDriver -= TrackingService_SetDriver;
            trackingService.SetDriver += TrackingService_SetDriver;

            trackingService.SetDriverPhotoUri -= TrackingService_SetDriverPhotoUri;
            trackingService.SetDriverPhotoUri += TrackingService_SetDriverPhotoUri;

            trackingService.SetStatusText -= TrackingService_SetStatusText;
            trackingService.SetStatusText += TrackingService_SetStatusText;

            trackingService.SetVehicle -= TrackingService_SetVehicle;
            trackingService.SetVehicle += TrackingService_SetVehicle;

            trackingService.SetPickupMarker -= TrackingService_SetPickupMarker;
            trackingService.SetPickupMarker += TrackingService_SetPickupMarker;

            trackingService.SetDropoffMarker -= TrackingService_SetDropoffMarker;
            trackingService.SetDropoffMarker += TrackingService_SetDropoffMarker;

            trackingService.SetEtaText -= TrackingService_SetEtaText;
            trackingService.SetEtaText += TrackingService_SetEtaText;


            trackingService.SetIntermediateMarker -= TrackingService_SetIntermediateMarker;
            trackingService.SetIntermediateMarker += TrackingService_SetIntermediateMarker;

            trackingService.SetHistoricalData -= TrackingService_SetHistoricalData;
            trackingService.SetHistoricalData += TrackingService_SetHistoricalData;
        }

        /// <summary>
        /// Needs at least two points; with 0 or 1 the existing polyline is left as it was.
        /// Otherwise a faded blue line (alpha 137 of 255, width 5) is built from all points on the
        /// main thread. It replaces whatever HistoricalPolyline held, and UpdateCarMarker later
        /// extends it.
        /// </summary>
        private void TrackingService_SetHistoricalData(object sender, List<CutdownTrackingData> trackingData)
        {
            Logger.Add("TrackingService_SetHistoricalData", LogLevel.Debug);

            if (trackingData.Count <= 1)
            {
                Logger.Add("TrackingService_SetHistoricalData - need more than one position to plot the polyline", LogLevel.Debug);
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                Color faded = Color.FromRgba(30, 136, 229, 137);
                Polyline historicalPolyline = new Polyline
                {
                    StrokeColor = faded,
                    StrokeWidth = 5,
                };

                // we know there's at least 2 positions
                trackingData.ForEach(a =>
                {
                    historicalPolyline.Positions.Add(new Position(a.Location.Latitude, a.Location.Longitude));
                });

                HistoricalPolyline.Clear();
                HistoricalPolyline.Add(historicalPolyline);
            });
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
        }

        /// <summary>
        /// Ends the tracking service if one was created; if loading never reached service creation,
        /// there is nothing to stop.
        /// </summary>
        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            if (trackingService != null)
            {
                trackingService.End();
            }
        }


        private void TrackingService_UpdateCarMarker(object sender, Position position)
        {
            Logger.Add("TrackingService_UpdateCarMarker - " + position.Latitude.ToString() + ", " + position.Longitude.ToString(), LogLevel.Debug);

            UpdateCarMarker(position);
        }

        /// <summary>
        /// Extends the historical line, queued to the main thread, only when one exists. The first
        /// fix places the car pin unrotated; later fixes glide from the last position, which blocks
        /// this thread until the glide ends. lastCarLocation is set afterwards, so the next glide
        /// starts from here.
        /// </summary>
        private void UpdateCarMarker(Position position)
        {
            if (HistoricalPolyline.Count > 0)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    HistoricalPolyline[0].Positions.Add(position);
                });
            }

            float rotation = 0;

            if (lastCarLocation.Equals(default(Position)))
            {
                AddOrUpdatePin(position, "driver", BitmapDescriptorFactory.FromBundle("car.png"), rotation);
            }
            else
            {
                AnimateCarMarker(lastCarLocation, position, 100);
            }

            lastCarLocation = position;

            UpdateLatestText();

            ZoomToBounds();
        }

        /// <summary>
        /// Moves the driver pin in equal steps of (finish − start) / steps per axis, sleeping 30 ms
        /// between updates, so 100 steps take about 3 s on the calling thread. Example: latitude
        /// 51.500 to 51.510 over 100 steps moves 0.0001 per step. Every step uses one bearing,
        /// computed once up front.
        /// </summary>
        private void AnimateCarMarker(Position startPosition, Position finishPosition, int steps = 100)
        {
            Logger.Add("AnimateCarMarker - " + JsonConvert.SerializeObject(startPosition) + " -> " + JsonConvert.SerializeObject(finishPosition), LogLevel.Debug);

            animationSemaphore.Wait();

            float bearing = (float)CalculateBearing(startPosition, finishPosition);

            double finLatitude = finishPosition.Latitude, finLongitude = finishPosition.Longitude, startLatitude = startPosition.Latitude, startLongitude = startPosition.Longitude;

            double stepLatitude = (finLatitude - startLatitude) / steps;
            double stepLongitude = (finLongitude - startLongitude) / steps;

            double latitude = startPosition.Latitude, longitude = startPosition.Longitude;

            for (int i = 0; i <= steps; i++)
            {
                latitude += stepLatitude;
                longitude += stepLongitude;

                AddOrUpdatePin(new Position(latitude, longitude), "driver", BitmapDescriptorFactory.FromBundle("car.png"), bearing);

                Thread.Sleep(30);
            }

            animationSemaphore.Release();
        }

        private void TrackingService_SetPickupMarker(object sender, Position position, string description)
        {
            Logger.Add("TrackingService_SetPickupMarker - " + JsonConvert.SerializeObject(position) + ", " + description, LogLevel.Debug);

            SetPickupMarker(position, description);
        }

        /// <summary>
        /// Moves or creates the pickup pin, points NextWaypoint at the first waypoint, shows the
        /// description and clears the ETA text.
        /// </summary>
        private void SetPickupMarker(Position position, string description)
        {
            AddOrUpdatePin(position, "pickup", BitmapDescriptorFactory.FromBundle("pickup_48.png"));


            NextWaypoint = Waypoints.FirstOrDefault();

            DescriptionText = "Pickup: " + description;

            Eta = "";

            UpdateLatestText();

            ZoomToBounds();
        }

        private void TrackingService_SetDropoffMarker(object sender, Position position, string description)
        {
            Logger.Add("TrackingService_SetDropoffMarker - " + JsonConvert.SerializeObject(position) + ", " + description, LogLevel.Debug);

            SetDropoffMarker(position, description);
        }

        /// <summary>
        /// Ignored until LoadBooking has built Waypoints. The pickup pin is removed, the dropoff
        /// pin is moved or created, and the last waypoint becomes NextWaypoint. RemovePin and
        /// AddOrUpdatePin are both queued to the main thread, so they apply in this order.
        /// </summary>
        private void SetDropoffMarker(Position position, string description)
        {
            if (Waypoints == null)
            {
                return;
            }


            RemovePin("pickup");

            NextWaypoint = Waypoints.Last();

            AddOrUpdatePin(position, "dropoff", BitmapDescriptorFactory.FromBundle("dropoff_48.png"));

            DescriptionText = "Dropoff: " + description;

            Eta = "";

            UpdateLatestText();

            ZoomToBounds();
        }

        /// <summary>
        /// Reuses the "dropoff" tag, so one pin moves from stop to stop and later serves the final
        /// dropoff. First needs a waypoint with the given sequence number, and unlike pickup and
        /// dropoff the ETA text is kept.
        /// </summary>
        private void TrackingService_SetIntermediateMarker(object sender, Position position, int sequenceNumber, string description)
        {
            Logger.Add("TrackingService_SetIntermediateMarker - " + JsonConvert.SerializeObject(position) + ", " + sequenceNumber.ToString() + ", " + description, LogLevel.Debug);

            if (Waypoints == null)
            {
                return;
            }

            RemovePin("pickup");

            NextWaypoint = Waypoints.First(w => w.SequenceNumber == sequenceNumber);

            AddOrUpdatePin(position, "dropoff", BitmapDescriptorFactory.FromBundle("dropoff_48.png"));

            DescriptionText = "Next stop: " + description;

            UpdateLatestText();

            ZoomToBounds();
        }

    private void TrackingService_SetVehicle(object sender, Vehicle vehicle)
        {
            Logger.Add("TrackingService_SetVehicle - " + JsonConvert.SerializeObject(vehicle), LogLevel.Debug);
            Vehicle = vehicle;
        }

        /// <summary>
        /// A null or empty status hides the status area through IsStatusAvailable; any other text
        /// shows it.
        /// </summary>
        private void TrackingService_SetStatusText(object sender, string status)
        {
            Logger.Add("TrackingService_SetStatusText - " + status, LogLevel.Debug);
            Status = status;

            if (string.IsNullOrEmpty(status))
            {
                IsStatusAvailable = false;
            }
            else
            {
                IsStatusAvailable = true;
            }
        }

        /// <summary>
        /// ShowEta follows whether the ETA string has content, so "" or null hides it.
        /// </summary>
        private void TrackingService_SetEtaText(object sender, string eta)
        {
            Logger.Add("TrackingService_SetEtaText - " + eta, LogLevel.Debug);

            Eta = eta;

            if (!string.IsNullOrEmpty(eta))
            {
                ShowEta = true;
            }
            else
            {
                ShowEta = false;
            }
        }

        private void TrackingService_SetDriverPhotoUri(object sender, Uri uri)
        {
            Logger.Add("TrackingService_SetDriverPhotoUri - " + uri.ToString(), LogLevel.Debug);
            // OriginalString keeps the URI text exactly as it was given to the Uri, rather than
            // the form ToString produces.
            DriverImageSource = uri.OriginalString;
        }

        private void TrackingService_SetDriver(object sender, Driver driver)
        {
            Logger.Add("TrackingService_SetDriver - " + JsonConvert.SerializeObject(driver), LogLevel.Debug);
            Driver = driver;
        }

        /// <summary>
        /// Stamps the local time in 24-hour form, e.g. 14:05, each time a marker changes.
        /// </summary>
        private void UpdateLatestText()
        {
            LastUpdateText = DateTime.Now.ToString("HH:mm");
        }

        /// <summary>
        /// Returns the rhumb-line bearing from pos1 to pos2 in degrees clockwise from north. y is
        /// the difference in Mercator-projected latitude, and dLon is folded into −π..π so a hop
        /// across the 180° meridian takes the short way. Example: longitudes 179 then −179 give
        /// dLon −358°, which is folded to +2°.
        /// </summary>
        private double CalculateBearing(Position pos1, Position pos2)
        {
            double dLon = ToRad(pos2.Longitude - pos1.Longitude);
            double y = Math.Log(Math.Tan(ToRad(pos2.Latitude) / 2d + Math.PI / 4) / Math.Tan(ToRad(pos1.Latitude) / 2d + Math.PI / 4));
            if (Math.Abs(dLon) > Math.PI)
            {
                dLon = dLon > 0 ? -(2 * Math.PI - dLon) : 2 * Math.PI + dLon;
            }

            return ToBearing(Math.Atan2(dLon, y));
        }

        private double ToRad(double degrees)
        {
            return degrees * (Math.PI / 180);
        }

        private double ToDegrees(double radians)
        {
            return radians * 180d / Math.PI;
        }

        /// <summary>
        /// Atan2 gives −180..180 degrees; adding 360 and taking the remainder maps that to 0..360,
        /// e.g. −90 becomes 270.
        /// </summary>
        private double ToBearing(double radians)
        {
            return (ToDegrees(radians) + 360) % 360;
        }

        /// <summary>
        /// Runs on the main thread. Every pin whose tag matches gets the new position and rotation.
        /// The icon is used only when no pin has the tag, in which case a new pin is added with the
        /// tag also as its label.
        /// </summary>
        private void AddOrUpdatePin(Position position, string tag, BitmapDescriptor iconBitmapDesc, float rotation = 0)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var matchingPinFound = false;
                foreach (var pin in Pins)
                {
                    if ((string)pin.Tag == tag)
                    {
                        matchingPinFound = true;
                        pin.Position = position;
                        pin.Rotation = rotation;
                    }
                }
                if (!matchingPinFound)
                {
                    Pins.Add(new Pin { Tag = tag, Position = position, Label = tag, Icon = iconBitmapDesc, Rotation = rotation });
                }


            });
        }

        private void ZoomToBounds()
        {
            // Pins are read on the main thread, where they change, so the adds queued there
            // before this call are included.
            Device.BeginInvokeOnMainThread(() =>
            {
                List<Position> positions = new List<Position>();

                foreach (var pin in Pins)
                {
                    positions.Add(pin.Position);
                }

                if (positions.Count == 0)
                {
                    return;
                }

                // Fits every pin inside the bounds with padding 100 and animates the camera there
                // over two seconds.
                var update = CameraUpdateFactory.NewBounds(Bounds.FromPositions(positions), 100);
                AnimateCameraRequest.AnimateCamera(update, TimeSpan.FromSeconds(2));
            });
        }

        /// <summary>
        /// Queued on the main thread; if no pin has the tag, FirstOrDefault yields null and nothing
        /// is removed.
        /// </summary>
        private void RemovePin(string tag)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Pins.Remove(Pins.FirstOrDefault(p => (string)p.Tag == tag));
            });
        }

    }
}
