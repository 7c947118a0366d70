// Stand-in for the Plugin.Geolocator package: the device position, read from the DRIVEN_GPS setting ("lat,lng") as there is no GPS here.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position()
        {
        }

        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Accuracy { get; set; }

        public DateTimeOffset Timestamp { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        public Position Position { get; }
    }

    public interface IGeolocator
    {
        event EventHandler<PositionEventArgs> PositionChanged;

        double DesiredAccuracy { get; set; }

        bool IsGeolocationAvailable { get; }

        bool IsGeolocationEnabled { get; }

        bool IsListening { get; }

        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);

        Task<Position> GetLastKnownLocationAsync();

        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false);

        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new GeolocatorImplementation();
    }

    public class GeolocatorImplementation : IGeolocator
    {
        private readonly object gate = new object();
        private Position lastKnown;
        private Timer timer;
        private Position lastSent;
        private double minimumDistance;

        public event EventHandler<PositionEventArgs> PositionChanged;

        public double DesiredAccuracy { get; set; } = 100;

        /// <summary>
        /// Both properties are always true here, whatever the device, while in the plugin they
        /// follow the device's location hardware and settings.
        /// </summary>
        public bool IsGeolocationAvailable => true;

        public bool IsGeolocationEnabled => true;

        public bool IsListening
        {
            get
            {
                lock (gate)
                {
                    return timer != null;
                }
            }
        }

        /// <summary>
        /// The timeout and includeHeading arguments are ignored and the position is ready at once,
        /// while the plugin waits for a fix and can fail on timeout.
        /// </summary>
        public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            token?.ThrowIfCancellationRequested();
            var position = Read();
            lock (gate)
            {
                lastKnown = position;
            }
            return Task.FromResult(position);
        }

        public Task<Position> GetLastKnownLocationAsync()
        {
            lock (gate)
            {
                return Task.FromResult(lastKnown);
            }
        }

        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false)
        {
            lock (gate)
            {
                if (timer != null)
                {
                    return Task.FromResult(true);
                }
                lastSent = null;
                this.minimumDistance = minimumDistance;
                var period = minimumTime > TimeSpan.FromMilliseconds(100) ? minimumTime : TimeSpan.FromMilliseconds(100);
                timer = new Timer(_ => Poll(), null, TimeSpan.Zero, period);
            }
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            lock (gate)
            {
                timer?.Dispose();
                timer = null;
            }
            return Task.FromResult(true);
        }

        private void Poll()
        {
            var position = Read();
            lock (gate)
            {
                if (timer == null || (lastSent != null && DistanceInMetres(lastSent, position) < Math.Max(minimumDistance, 0.01)))
                {
                    return;
                }
                lastKnown = lastSent = position;
            }
            PositionChanged?.Invoke(this, new PositionEventArgs(position));
        }

        private Position Read()
        {
            var setting = (Environment.GetEnvironmentVariable("DRIVEN_GPS") ?? "51.5074,-0.1278").Split(',');
            return new Position(double.Parse(setting[0], CultureInfo.InvariantCulture), double.Parse(setting[1], CultureInfo.InvariantCulture))
            {
                Accuracy = DesiredAccuracy,
                Timestamp = DateTimeOffset.UtcNow
            };
        }

        private static double DistanceInMetres(Position a, Position b)
        {
            double Radians(double degrees) => degrees * Math.PI / 180;
            var h = Math.Pow(Math.Sin(Radians(b.Latitude - a.Latitude) / 2), 2)
                + Math.Cos(Radians(a.Latitude)) * Math.Cos(Radians(b.Latitude)) * Math.Pow(Math.Sin(Radians(b.Longitude - a.Longitude) / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }
    }
}
