/*
 * One page of bookings, with the page number and total page count.
 */
using System.Collections.Generic;

namespace DashboardModels
{
    public class BookingsWrapper
    {
        public List<Booking> Bookings { get; set; }
        public int PageNumber { get; set; }
        public int PageCount { get; set; }
    }
}
