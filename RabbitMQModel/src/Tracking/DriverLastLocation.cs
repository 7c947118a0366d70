/*
 * Last known driver position with a key, a timestamp and a location name. Each property passes
 * straight through to a backing field with no validation.
 */
using System;

namespace RabbitMQModel.Tracking
{
    public class DriverLastLocation
    {
        /// <summary>
        /// These fields are public as well as wrapped by properties, so a serializer that writes
        /// public fields and properties would emit each value twice, as "lat" and "Lat". The
        /// private locationName is the only field reachable through its property alone.
        /// </summary>
        public double lat;
        public double lon;
        /// <summary>
        /// Non-nullable, so it is DateTime.MinValue until set, and the UTC in its name is not
        /// enforced on the DateTime Kind.
        /// </summary>
        public DateTime lastWrittenToUTC;
        private string locationName;
        public string key;

        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        public string LocationName
        {
            get
            {
                return locationName;
            }
            set
            {
                locationName = value;
            }
        }

        public DateTime LastWrittenToUTC
        {
            get
            {
                return lastWrittenToUTC;
            }
            set
            {
                lastWrittenToUTC = value;
            }
        }

        public double Lat
        {
            get
            {
                return lat;
            }
            set
            {
                lat = value;
            }
        }

        public double Lon
        {
            get
            {
                return lon;
            }
            set
            {
                lon = value;
            }
        }
    }
}
