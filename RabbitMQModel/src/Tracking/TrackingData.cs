/*
 * Per-reading tracking payload held in private fields and exposed through pass-through properties
 * with no validation. It pairs a site string with an int id twice, and it nests a Location that is
 * null until set.
 */
namespace RabbitMQModel.Tracking
{
    public class TrackingData
    {
        /// <summary>
        /// A plain string, not a System.Guid, so no format is enforced.
        /// </summary>
        private string guid;
        private string bookingSite;
        private int bookingId;
        private string uniqueSite;
        private int uniqueId;
        private Location location;
        /// <summary>
        /// Stored separately from Location.Accuracy, and the two are not synchronised.
        /// </summary>
        private int accuracy;
        private bool doze;

        public string Guid
        {
            get
            {
                return guid;
            }
            set
            {
                guid = value;
            }
        }

        public int BookingId
        {
            get
            {
                return bookingId;
            }
            set
            {
                bookingId = value;
            }
        }

        public string BookingSite
        {
            get
            {
                return bookingSite;
            }
            set
            {
                bookingSite = value;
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

        public Location Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }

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

        public bool Doze
        {
            get
            {
                return doze;
            }
            set
            {
                doze = value;
            }
        }
    }
}
