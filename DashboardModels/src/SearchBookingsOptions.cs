/*
 * Adds date range, coordinator, passenger, vehicle, country and location filters to
 * GetBookingOptions.
 */
using System;

namespace DashboardModels
{
    public class SearchBookingsOptions : GetBookingOptions
    {
        public DateTime From;
        public DateTime To;
        public int ProjectCoordinator;
        public string PassengerName;
        public int Vehicle;
        public int Country;
        public int Location;
    }
}
