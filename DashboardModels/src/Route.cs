/*
 * A route's kind, its distance, duration and polyline, with text forms of the distance in miles
 * and the duration in hours and minutes.
 */
using System;

namespace DashboardModels
{
    public enum RouteType
    {
        Shortest = 0,
        Quickest = 1,
        Only = 2
    }

    public class Route
    {
        public string Description { get; set; }
        public RouteType Type { get; set; }
        public int DistanceMetres { get; set; }
        public int DurationSeconds { get; set; }
        public string Polyline { get; set; }

        public string DistanceDescription
        {
            get
            {
                // Metres become miles rounded to two places, for example 1609 metres gives "1".
                return (Math.Round((DistanceMetres * 0.000621371), 2).ToString()) ?? "";
            }
        }

        public string DurationDescription
        {
            get
            {
                TimeSpan ts = TimeSpan.FromSeconds(DurationSeconds);
                // 3725 seconds gives "1 H 2 MIN" with the seconds dropped; Hours holds only the
                // hours within a day, so 90000 seconds gives "1 H 0 MIN".
                return ts.Hours > 0 ? String.Format("{0:D1} H {1:D1} MIN", ts.Hours, ts.Minutes) : String.Format("{0:D1} MIN", ts.Minutes);
            }
        }
    }
}
