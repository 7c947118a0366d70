/*
 * Coordinate-only point created through a constructor that takes both values. The properties pass
 * straight through to the fields with no range check.
 */
namespace RabbitMQModel.Tracking
{
    public class WaypointLocation
    {
        private double latitude;
        private double longitude;

        /// <summary>
        /// Having no parameterless constructor, instances always start with both coordinates
        /// supplied.
        /// </summary>
        public WaypointLocation(double latitude, double longitude)
        {
            this.latitude = latitude;
            this.longitude = longitude;
        }

        public double Latitude
        {
            get
            {
                return latitude;
            }
            set
            {
                latitude = value;
            }
        }

        public double Longitude
        {
            get
            {
                return longitude;
            }
            set
            {
                longitude = value;
            }
        }

        /// <summary>
        /// Same format as Location.ToString, and equally culture-dependent, so the decimal
        /// separator follows the current culture.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Lat: {0}, Lon: {1}", Latitude, Longitude);
        }
    }
}
