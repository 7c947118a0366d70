/*
 * A coordinate reading with accuracy and a pair of timestamps, built through a constructor that
 * takes all five values. Every property is a plain get and set over a private field, so values can
 * be changed later without any range or consistency check.
 */
using System;
namespace RabbitMQModel.Tracking
{
    public class Location
    {
        private double latitude;
        private double longitude;
        private int accuracy;
        /// <summary>
        /// The local and UTC times are stored separately, and nothing checks that they describe the
        /// same instant.
        /// </summary>
        private DateTime dateTimeLocal;
        private DateTime dateTimeUtc;
        
        /// <summary>
        /// With no parameterless constructor, every instance must be created by supplying latitude,
        /// longitude, accuracy and both times together.
        /// </summary>
        public Location(double latitude, double longitude, int accuracy, DateTime dateTimeLocal, DateTime dateTimeUtc)
        {
            this.latitude = latitude;
            this.longitude = longitude;
            this.accuracy = accuracy;
            this.dateTimeLocal = dateTimeLocal;
            this.dateTimeUtc = dateTimeUtc;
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
        /// An int whose unit is not defined in this class. TrackingData has its own Accuracy, and
        /// nothing keeps the two in step.
        /// </summary>
        public int Accuracy
        {
            get
            {
                return accuracy;
            }
            set
            {
                accuracy = value;
            }
        }

        public DateTime DateTimeLocal
        {
            get
            {
                return dateTimeLocal;
            }
            set
            {
                dateTimeLocal = value;
            }
        }

        public DateTime DateTimeUtc
        {
            get
            {
                return dateTimeUtc;
            }
            set
            {
                dateTimeUtc = value;
            }
        }

        /// <summary>
        /// Prints only the coordinates and leaves out accuracy and the times. string.Format uses
        /// the current culture, so latitude 51.5 with longitude -0.12 gives "Lat: 51.5, Lon: -0.12"
        /// under an English culture but "Lat: 51,5, Lon: -0,12" under one that uses a decimal
        /// comma.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Lat: {0}, Lon: {1}", Latitude, Longitude);
        }
    }
}
