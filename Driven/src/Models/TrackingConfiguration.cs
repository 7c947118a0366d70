using DashboardModels;

namespace Driven.Models
{
    /// <summary>
    /// What the tracking page follows. With Booking set, the booking is not fetched again.
    /// </summary>
    public class TrackingConfiguration
    {
        /// <summary>
        /// Where the booking is held; sent to the tracking feed as a number.
        /// </summary>
        public enum StoreType
        {
            Booking = 1,
            BrileNix = 2
        }

        public int BookingId { get; set; }
        public string Code { get; set; }
        public int RequestMaxTimeMinutes { get; set; }
        public int Store { get; set; }
        public FullBooking Booking { get; set; }
    }

    public enum TrackingStores
    {
        Booking = TrackingConfiguration.StoreType.Booking,
        BrileNix = TrackingConfiguration.StoreType.BrileNix
    }
}
