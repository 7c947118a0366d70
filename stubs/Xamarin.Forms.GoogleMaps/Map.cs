// Stand-in for the Xamarin.Forms.GoogleMaps package: the map view's Forms-side state (pins, polylines, camera, settings); nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Xamarin.Forms.GoogleMaps
{
    public class Map : View
    {
        const double MaxZoom = 21;

        CameraUpdate initialCameraUpdate;
        CameraPosition cameraPosition = new CameraPosition(new Position(0, 0), 0);

        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();

        public IList<Polyline> Polylines { get; } = new ObservableCollection<Polyline>();

        public UiSettings UiSettings { get; } = new UiSettings();

        public bool MyLocationEnabled { get; set; }

        public bool IsIndoorEnabled { get; set; } = true;

        public bool IsShowingUser { get; set; }

        public Thickness Padding { get; set; }

        // The camera the map opens with; with no renderer to open it, it is applied when set, so the last set wins.
        public CameraUpdate InitialCameraUpdate
        {
            get => initialCameraUpdate;
            set
            {
                initialCameraUpdate = value;
                if (value != null)
                {
                    Apply(value);
                }
            }
        }

        public CameraPosition CameraPosition
        {
            get => cameraPosition;
            private set
            {
                cameraPosition = value;
                OnPropertyChanged();
            }
        }

        public Task MoveCamera(CameraUpdate cameraUpdate)
        {
            Apply(cameraUpdate);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The duration is ignored and the camera jumps at once, where the package animates the
        /// native camera and then reports the new position.
        /// </summary>
        public Task AnimateCamera(CameraUpdate cameraUpdate, TimeSpan? duration = null)
        {
            Apply(cameraUpdate);
            return Task.CompletedTask;
        }

        void Apply(CameraUpdate update)
        {
            if (update.Bounds == null)
            {
                CameraPosition = new CameraPosition(update.Position, update.Zoom);
                return;
            }

            // Web Mercator zoom that fits the bounds inside the view less the padding (a phone-sized view before layout).
            var width = Width > 0 ? Width : 360;
            var height = Height > 0 ? Height : 640;
            var sw = update.Bounds.SouthWest;
            var ne = update.Bounds.NorthEast;
            var lonFraction = (ne.Longitude - sw.Longitude) / 360;
            var latFraction = (MercatorY(ne.Latitude) - MercatorY(sw.Latitude)) / (2 * Math.PI);
            var zoom = Math.Min(Math.Min(FitZoom(width - 2 * update.Padding, lonFraction), FitZoom(height - 2 * update.Padding, latFraction)), MaxZoom);
            CameraPosition = new CameraPosition(update.Bounds.Center, Math.Max(zoom, 0));
        }

        static double MercatorY(double latitude) => Math.Log(Math.Tan(Math.PI / 4 + latitude * Math.PI / 360));

        static double FitZoom(double pixels, double fraction) => fraction <= 0 ? MaxZoom : Math.Log(Math.Max(pixels, 1) / 256 / fraction, 2);
    }

    public sealed class UiSettings
    {
        public bool ZoomControlsEnabled { get; set; } = true;

        public bool CompassEnabled { get; set; } = true;

        public bool RotateGesturesEnabled { get; set; } = true;

        public bool MyLocationButtonEnabled { get; set; }

        public bool ScrollGesturesEnabled { get; set; } = true;
    }

    public class Pin : BindableObject
    {
        Position position;
        string label;
        BitmapDescriptor icon;
        float rotation;

        public object Tag { get; set; }

        public Position Position
        {
            get => position;
            set => Set(ref position, value);
        }

        public string Label
        {
            get => label;
            set => Set(ref label, value);
        }

        public BitmapDescriptor Icon
        {
            get => icon;
            set => Set(ref icon, value);
        }

        public float Rotation
        {
            get => rotation;
            set => Set(ref rotation, value);
        }

        /// <summary>
        /// PropertyChanged is raised on every set, even with the same value, where the package's
        /// bindable properties raise it only on a change.
        /// </summary>
        void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }

    public class Polyline : BindableObject
    {
        public IList<Position> Positions { get; } = new ObservableCollection<Position>();

        /// <summary>
        /// StrokeColor and StrokeWidth are plain properties here and raise no PropertyChanged,
        /// unlike the package's bindable ones.
        /// </summary>
        public Color StrokeColor { get; set; } = Color.Blue;

        public float StrokeWidth { get; set; } = 1f;
    }
}
