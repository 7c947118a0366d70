// Stand-in for the Xamarin.Forms.GoogleMaps package: positions, bounds, camera updates and marker icons.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Forms.GoogleMaps
{
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = Math.Min(Math.Max(latitude, -90), 90);
            // Longitude is kept as given, where the package's Position also clamps it to the range
            // -180 to 180.
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public override string ToString() => $"{Latitude}, {Longitude}";
    }

    public sealed class Bounds
    {
        public Bounds(Position southWest, Position northEast)
        {
            SouthWest = southWest;
            NorthEast = northEast;
        }

        public Position SouthWest { get; }

        public Position NorthEast { get; }

        public Position Center => new Position((SouthWest.Latitude + NorthEast.Latitude) / 2, (SouthWest.Longitude + NorthEast.Longitude) / 2);

        public static Bounds FromPositions(IEnumerable<Position> positions)
        {
            var list = positions.ToList();
            if (list.Count == 0)
            {
                throw new ArgumentException("At least one position is needed", nameof(positions));
            }
            return new Bounds(new Position(list.Min(p => p.Latitude), list.Min(p => p.Longitude)),
                new Position(list.Max(p => p.Latitude), list.Max(p => p.Longitude)));
        }
    }

    public sealed class CameraPosition
    {
        public CameraPosition(Position target, double zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        public Position Target { get; }

        public double Zoom { get; }
    }

    // Either a target with a zoom, or bounds to fit with a padding in pixels.
    public sealed class CameraUpdate
    {
        internal CameraUpdate(Position position, double zoom, Bounds bounds, int padding)
        {
            Position = position;
            Zoom = zoom;
            Bounds = bounds;
            Padding = padding;
        }

        public Position Position { get; }

        public double Zoom { get; }

        public Bounds Bounds { get; }

        public int Padding { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewPositionZoom(Position position, double zoom) => new CameraUpdate(position, zoom, null, 0);

        public static CameraUpdate NewBounds(Bounds bounds, int padding) => new CameraUpdate(bounds.Center, 0, bounds, padding);
    }

    public sealed class BitmapDescriptor
    {
        internal BitmapDescriptor(string bundleName)
        {
            BundleName = bundleName;
        }

        public string BundleName { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBundle(string bundleName) => new BitmapDescriptor(bundleName);
    }
}
