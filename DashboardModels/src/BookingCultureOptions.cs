/*
 * Localised placeholder labels, passed along with GetBookingOptions.
 */
namespace DashboardModels
{
    public class BookingCultureOptions
    {
        public string Lead { get; set; } // (Lead)
        public string Tba { get; set; } // (TBA)
        public string ToFollow { get; set; } // (To Follow)
    }
}
