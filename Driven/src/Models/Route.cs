/*
 * Map-side copy of a server route. The explicit conversion copies the descriptive fields and turns
 * the encoded polyline into a list of positions through Decode, which reads latitude and longitude
 * deltas in turn through NextValue.
 */
using System.Collections.Generic;
using DashboardModels;
using Xamarin.Forms.GoogleMaps;

namespace Driven.Models
{
    /// <summary>
    /// A route for the map: the server's route with its encoded polyline decoded into map positions.
    /// </summary>
    public class Route
    {
        public string Description { get; set; }
        public RouteType Type { get; set; }
        public int DistanceMetres { get; set; }
        public int DurationSeconds { get; set; }
        public string DistanceDescription { get; set; }
        public string DurationDescription { get; set; }
        public List<Position> Positions { get; set; }

        public static explicit operator Route(DashboardModels.Route route)
        {
            // A null polyline decodes as an empty string, giving an empty Positions list rather
            // than null.
            return new Route
            {
                Description = route.Description,
                Type = route.Type,
                DistanceMetres = route.DistanceMetres,
                DurationSeconds = route.DurationSeconds,
                DistanceDescription = route.DistanceDescription,
                DurationDescription = route.DurationDescription,
                Positions = Decode(route.Polyline ?? "")
            };
        }

        /// <summary>
        /// Decodes an encoded polyline (five decimal places, zig-zag deltas in 5-bit chunks).
        /// </summary>
        private static List<Position> Decode(string polyline)
        {
            var points = new List<Position>();
            int index = 0, lat = 0, lng = 0;
            while (index < polyline.Length)
            {
                // Values are deltas from the previous point, so lat and lng accumulate; dividing
                // by 1e5 restores degrees, e.g. a running total of 5000 gives 0.05.
                lat += NextValue(polyline, ref index);
                lng += NextValue(polyline, ref index);
                points.Add(new Position(lat / 1e5, lng / 1e5));
            }

            return points;
        }

        private static int NextValue(string polyline, ref int index)
        {
            int result = 0, shift = 0, chunk;
            do
            {
                // Each character less 63 is a six-bit chunk. Its low five bits are data, added
                // least significant first, and a set 0x20 bit means another chunk follows.
                chunk = polyline[index++] - 63;
                result |= (chunk & 0x1f) << shift;
                shift += 5;
            }
            while (chunk >= 0x20 && index < polyline.Length);

            // The lowest bit carries the sign: 'A' is chunk 2, giving 1, while '@' is chunk 1,
            // which is odd and gives ~0, that is -1.
            return (result & 1) != 0 ? ~(result >> 1) : result >> 1;
        }
    }
}
