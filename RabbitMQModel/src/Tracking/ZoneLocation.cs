/*
 * Zone placement record with a site and id pair, a name, an OK flag and two GPS timestamps. There
 * is no constructor, so every field starts at its default, and the properties set values with no
 * checks.
 */
using System;
namespace RabbitMQModel.Tracking
{
    public class ZoneLocation
    {
        private string uniqueSite;
        private int uniqueId;
        private string locationName;
        /// <summary>
        /// Defaults to false, so a new instance reports the location as not OK until it is set.
        /// </summary>
        private bool locationIsOK;
        /// <summary>
        /// Both GPS times are DateTime.MinValue until assigned, and nothing checks that the UTC and
        /// local values agree.
        /// </summary>
        private DateTime gpsDateTimeUTC;
        private DateTime gpsDateTimeLocal;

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

        public string UniqueSite
        {
            get
            {
                return uniqueSite;
            }
            set
            {
                uniqueSite = value;
            }
        }

        public int UniqueId
        {
            get
            {
                return uniqueId;
            }
            set
            {
                uniqueId = value;
            }
        }

        public bool LocationIsOK
        {
            get
            {
                return locationIsOK;
            }
            set
            {
                locationIsOK = value;
            }
        }

        /// <summary>
        /// The property names are capitalised differently from their fields, for example
        /// GPSDateTimeUTC for gpsDateTimeUTC.
        /// </summary>
        public DateTime GPSDateTimeUTC
        {
            get
            {
                return gpsDateTimeUTC;
            }
            set
            {
                gpsDateTimeUTC = value;
            }
        }

        public DateTime GPSDateTimeLocal
        {
            get
            {
                return gpsDateTimeLocal;
            }
            set
            {
                gpsDateTimeLocal = value;
            }
        }
    }
}
