/*
 * Holds filters, paging and sorting for a booking list request. OrderOn names the column and
 * OrderOnMode the direction. Both are enums whose first member is 0, so an unset request sorts by
 * BookingID in ascending order. SearchBookingsOptions inherits all of these.
 */
using System;

namespace DashboardModels
{
    public class GetBookingOptions
    {
        public enum Order
        {
            BookingID,
            YourReference,
            PassengerName,
            PassengerMobile,
            Location,
            DateTime,
            Nameboard,
            Vehicle,
            Chauffeur,
            ChauffeurNumber,
            BookedFor
        }

        public enum OrderMode
        {
            Ascending,
            Descending
        }

        public bool SeeAllDepartments { get; set; }
        public int ProjectId { get; set; }
        public int TeamId { get; set; }
        public int SubTeamId { get; set; }
        public int FilterToDay { get; set; }
        public bool HideDispatched { get; set; }
        public int PageNumber { get; set; }
        public GetBookingOptions.Order OrderOn { get; set; }
        public GetBookingOptions.OrderMode OrderOnMode { get; set; }
        public BookingCultureOptions Culture { get; set; }
    }
}
