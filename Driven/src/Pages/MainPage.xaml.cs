/*
 * Sets up a map page whose map starts with its controls, panning and location layer off, with a
 * starting camera taken from a saved "last_gps" setting and then from a background GPS lookup.
 * Each time the page appears it checks location permission, showing the location layer if granted
 * or asking if denied. It then hands itself to its MainPageModel, which uses the public helpers to
 * toggle scrolling, the location layer and the camera.
 */
using DashboardModels;
using Driven.Models;
using Driven.PageModels;
using Driven.Platform;
using Driven.Service;
using FreshMvvm;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Xamarin.CustomControls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Set once a permission request finishes without throwing, so later appearances with a
        /// denied status do not prompt again.
        /// </summary>
        bool hasAskedForPermissions;

        public MainPage()
        {
            InitializeComponent();

            map.UiSettings.ZoomControlsEnabled = false;
            map.UiSettings.CompassEnabled = false;
            map.UiSettings.RotateGesturesEnabled = false;
            map.UiSettings.MyLocationButtonEnabled = false;
            map.MyLocationEnabled = false;
            map.IsIndoorEnabled = false;
            map.IsShowingUser = false;

            DisableMapScrolling();
            SetInitialCameraLocation();
        }

        
        public void DisableMapScrolling()
        {
            map.UiSettings.ScrollGesturesEnabled = false;
        }

        public void EnableMapScrolling()
        {
            map.UiSettings.ScrollGesturesEnabled = true;
        }

        private void SetInitialCameraLocation()
        {
            // The saved fix gives an immediate camera position; the background lookup below can
            // then replace it.
            if (DependencyService.Get<ISettings>().CheckIfSettingExists("last_gps"))
            {
                var location = JsonConvert.DeserializeObject<DashboardModels.Location>(DependencyService.Get<ISettings>().GetSetting<string>("last_gps"));
                map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(Convert.ToDouble(location.Latitude), Convert.ToDouble(location.Longitude)), 12);
            }

            // Runs off the UI thread, and the OnlyOnFaulted continuation logs any exception
            // instead of letting it go unobserved.
            Task.Run(async () => 
            {
                var location = await FreshTinyIOCBuiltIn.Current.Resolve<IGps>().GetCurrentLocation(100);
                if(location != null)
                {
                    map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(Convert.ToDouble(location.Latitude), Convert.ToDouble(location.Longitude)), 12);
                }
                else
                {
                    // With no fix, a fixed fallback position at zoom 12 is used.
                    map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(50.0000000, -0.2000000), 12);
                }
            }).ContinueWith(e => 
            {
                Logger.AddException(e.Exception, LogLevel.Error);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public void SetInitialCameraUpdate(CameraUpdate cameraUpdate)
        {
            map.InitialCameraUpdate = cameraUpdate;
        }

        protected async override void OnAppearing()
        {
            Logger.Add("OnAppearing()", LogLevel.Debug);

            // Only Granted or Denied lead to any action; other statuses leave the map as the
            // constructor set it.
            var status = await PermissionHelper.CheckPermission<Permissions.LocationWhenInUse>();

            if (status == PermissionStatus.Granted)
            {
                map.MyLocationEnabled = true;
                map.UiSettings.MyLocationButtonEnabled = true;
            }
            else if(status == PermissionStatus.Denied && !hasAskedForPermissions)
            {
                // AskForLocationPermissions moves the prompt back onto the main thread itself.
                Task.Run(() => AskForLocationPermissions());
            }

            ((MainPageModel)BindingContext).SetPage(this);

            ForceLayout();

            // This gets the height of the header, and then updates the map padding to accomodate
            var height = DependencyService.Get<IStatusBar>().GetHeight();
            map.Padding = new Thickness(0, height, 0, 0);

            base.OnAppearing();
        }

        void AskForLocationPermissions()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    var status = await PermissionHelper.GetPermission<Permissions.LocationWhenInUse>();
                    if (status == PermissionStatus.Granted)
                    {
                        // After a grant, the model fetches the current location and a
                        // "UseCurrentLocation" message goes out with this page as sender.
                        map.MyLocationEnabled = true;
                        map.UiSettings.MyLocationButtonEnabled = true;

                        ((MainPageModel)BindingContext)?.GetMyLocationCommand?.Execute(null);
                        MessagingCenter.Send<MainPage>(this, "UseCurrentLocation");
                    }

                    // Set even when the request is refused; an exception skips this line, so a
                    // later appearance can ask again.
                    hasAskedForPermissions = true;
                }
                catch(Exception exception)
                {
                    Logger.AddException(exception, LogLevel.Error);
                }
            });
        }

        public void DisableMyLocation()
        {
            map.MyLocationEnabled = false;
            map.UiSettings.MyLocationButtonEnabled = false;
            map.IsShowingUser = false;
        }

        public async void EnableMyLocation()
        {
            // Permission is checked again, so the location layer comes back only while access is
            // still granted; otherwise nothing changes.
            var status = await PermissionHelper.CheckPermission<Permissions.LocationWhenInUse>();
            if (status == PermissionStatus.Granted)
            {
                map.MyLocationEnabled = true;
                map.UiSettings.MyLocationButtonEnabled = true;
                map.IsShowingUser = true;
            }
        }

        public Position GetMapCameraPosition()
        {
            return map.CameraPosition.Target;
        }

        protected override void OnDisappearing()
        {
            Logger.Add("OnDisappearing()", LogLevel.Debug);

            // OnAppearing turns the layer back on when the page returns and permission is granted.
            map.MyLocationEnabled = false;

            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            // A false result from the model means the press is handled (returns true); otherwise
            // the base behaviour decides.
            return !(BindingContext as MainPageModel).OnBackButtonPressed() || base.OnBackButtonPressed();
        }

        async void DateTimePickerTapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The picker opens only if the model allows the user to change the date and time.
            if (await (BindingContext as MainPageModel).CheckIfUserCanChangeDateTime())
            {
                dateTimePicker.Start();
            }
        }
    }
}
