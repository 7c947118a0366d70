/*
 * Describes an itinerary document; Date is nullable, so it can be absent.
 */
using System;

namespace DashboardModels
{
    public class Itinerary
    {
        public string DocumentId { get; set; }
        public string Description { get; set; }
        public int PageCount { get; set; }
        public string Version { get; set; }
        public Nullable<DateTime> Date { get; set; }
        public bool Status { get; set; }
    }
}
