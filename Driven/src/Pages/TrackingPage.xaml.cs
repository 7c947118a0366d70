/*
 * Sets where the map camera starts and lets the page model change the driver photo. At
 * construction it asks the resolved IGps service for the current location and centres the map
 * there at zoom 17, or at a fixed position if no location comes back. It skips this if the bound
 * TrackingPageModel already has bounds positions. On each appearance it passes itself to the page
 * model and, when bounds positions exist, frames all of them with 100 padding.
 */
using CarouselView.FormsPlugin.Abstractions;
using DashboardModels;
using Driven.Controls;
using Driven.PageModels;
using FreshMvvm;
using System;
using Driven.Service;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    public partial class TrackingPage : ContentPage
    {
        public TrackingPage()
        {
            InitializeComponent();
            SetInitialCameraLocation();
        }

        private async void SetInitialCameraLocation()
        {
            // Runs as async void from the constructor, so the page finishes building before this
            // returns; OnAppearing can set the bounds first, in which case this leaves them in
            // place.
            Location loc = await FreshTinyIOCBuiltIn.Current.Resolve<IGps>().GetCurrentLocation(100);

            var pageModel = BindingContext as TrackingPageModel;
            // A missing or non-TrackingPageModel BindingContext gives null here and counts as
            // having no bounds.
            if (pageModel?.MapBoundsPositions != null && pageModel.MapBoundsPositions.Count > 0)
            {
                return;
            }

            if (loc != null)
            {
                map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(
                    new Position(Convert.ToDouble(loc.Latitude), Convert.ToDouble(loc.Longitude)), 17);
            }
            else
            {
                // Without a location fix the camera still gets a fixed fallback centre at the same
                // zoom.
                map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(50.0, -0.2), 17);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.SetPaddingAllowForStatusBar();
            var model = (TrackingPageModel)BindingContext;
            model.SetPage(this);

            if (model.MapBoundsPositions != null && model.MapBoundsPositions.Count > 0)
            {
                map.InitialCameraUpdate = CameraUpdateFactory.NewBounds(Xamarin.Forms.GoogleMaps.Bounds.FromPositions(model.MapBoundsPositions), 100);
            }
        }

        public void UpdateDriverImage(UriImageSource uriImageSource)
        {
            // If the named element is missing or is not a CircleImage, the update is skipped
            // without error.
            var circleImage = DriverDetailsGrid.FindByName("DriverImage") as CircleImage;
            if (circleImage != null)
            {
                circleImage.Source = uriImageSource;
            }
        }
    }
}
