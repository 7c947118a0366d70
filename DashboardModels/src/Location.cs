/*
 * A latitude/longitude point in decimal degrees, with great-circle distance helpers. The distance
 * methods convert both points to double and apply the haversine formula on a sphere of radius 6371
 * km. The mile and metre versions scale that result.
 */
using System;

namespace DashboardModels
{
    public class Location
    {
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        /// <summary>
        /// True only when both coordinates are non-zero, so a point with latitude or longitude
        /// exactly 0 counts as having no coordinates, as does new Location().
        /// </summary>
        public bool HasCoordinates
        {
            get
            {
                return (Latitude != 0) && (Longitude != 0);
            }
        }
        public Location()
        {}
        public Location(decimal Lat, decimal Lng)
        {
            this.Latitude = Lat;
            this.Longitude = Lng;
        }
        public override string ToString()
        {
            return Latitude.ToString() + "," + Longitude.ToString();
        }
        /// <summary>
        /// Example: from (0,0) to (0,1), dLat is 0 and dLon is 0.017453 rad, giving a ≈ 7.615e-5, c
        /// ≈ 0.017453 and about 111.19 km. A null argument throws when its fields are read.
        /// </summary>
        public double DistanceToLocationKm(Location location)
        {
            int earthMeanRadiusKm = 6371;
            double dLat = DegreeToRadian(Convert.ToDouble(location.Latitude) - Convert.ToDouble(this.Latitude));
            double dLon = DegreeToRadian(Convert.ToDouble(location.Longitude) - Convert.ToDouble(this.Longitude));
            double a =
                    Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(DegreeToRadian(Convert.ToDouble(this.Latitude))) * Math.Cos(DegreeToRadian(Convert.ToDouble(location.Latitude))) *
                    Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return earthMeanRadiusKm * c;
        }
        public double DistanceToLocationMi(Location location)
        {
            // For example, 111.19 km becomes about 69.09 miles.
            return DistanceToLocationKm(location) * 0.621371;
        }
        public double DistanceToLocationMetres(Location location)
        {
            return DistanceToLocationKm(location) * 1000;
        }
        private double DegreeToRadian(double degree)
        {
            return degree * (Math.PI / 180);
        }
    }
}
