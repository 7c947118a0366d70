/*
 * Wraps the CrossGeolocator plugin. Every position, whether from a live update or a one-off read,
 * goes through Keep, which turns it into a Location and saves it as JSON. Live updates reach
 * LocationChanged only while Geolocator_PositionChanged is attached, and only for non-null
 * positions. The one-off reads catch and log any exception and return null.
 */
using System;
using System.Threading.Tasks;
using DashboardModels;
using Driven.Models;
using Driven.Platform;
using Newtonsoft.Json;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Forms;

namespace Driven.Service
{
    /// <summary>
    /// Device location through the geolocator plugin. Every fix is also kept in the setting
    /// "last_gps", which the map opens with.
    /// </summary>
    public class Gps : IGps
    {
        public event LocationChangedEventHandler LocationChanged;

        public bool IsGpsAvailable()
        {
            return CrossGeolocator.Current.IsGeolocationAvailable && CrossGeolocator.Current.IsGeolocationEnabled;
        }

        public async Task<bool> StartListeningForLocationChanges()
        {
            // When the plugin is already listening, the handler is not attached again, so events
            // are not doubled.
            if (CrossGeolocator.Current.IsListening)
            {
                return true;
            }

            CrossGeolocator.Current.PositionChanged += Geolocator_PositionChanged;
            // Updates come at most every 5 seconds and only after a move of at least 10 meters.
            return await CrossGeolocator.Current.StartListeningAsync(TimeSpan.FromSeconds(5), 10);
        }

        public async Task<bool> StopListeningForLocationChanges()
        {
            // The handler is detached even when listening never started.
            CrossGeolocator.Current.PositionChanged -= Geolocator_PositionChanged;
            return await CrossGeolocator.Current.StopListeningAsync();
        }

        public async Task<Location> GetLastKnownLocation(double accuracy)
        {
            try
            {
                // DesiredAccuracy is set on the shared geolocator, so it stays in effect for later
                // reads.
                CrossGeolocator.Current.DesiredAccuracy = accuracy;
                return Keep(await CrossGeolocator.Current.GetLastKnownLocationAsync());
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Warning);
                return null;
            }
        }

        public async Task<Location> GetCurrentLocation(double accuracy)
        {
            // Unlike GetLastKnownLocation, this method asks nothing of the plugin while location
            // is unavailable or turned off.
            if (!IsGpsAvailable())
            {
                return null;
            }

            try
            {
                CrossGeolocator.Current.DesiredAccuracy = accuracy;
                // If no fix arrives within 10 seconds, the exception this raises ends in the catch
                // and the method returns null.
                return Keep(await CrossGeolocator.Current.GetPositionAsync(TimeSpan.FromSeconds(10)));
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Warning);
                return null;
            }
        }

        private void Geolocator_PositionChanged(object sender, PositionEventArgs e)
        {
            Location location = Keep(e.Position);
            if (location != null)
            {
                LocationChanged?.Invoke(this, location);
            }
        }

        private static Location Keep(Position position)
        {
            if (position == null)
            {
                return null;
            }

            Location location = new Location((decimal)position.Latitude, (decimal)position.Longitude);
            // Without a registered settings service the save is skipped, but the location is still
            // returned.
            DependencyService.Get<ISettings>()?.SaveSetting("last_gps", JsonConvert.SerializeObject(location));
            return location;
        }
    }
}
