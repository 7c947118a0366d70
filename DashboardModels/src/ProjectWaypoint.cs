/*
 * Describes one waypoint of a project booking: sequence, heading and detail text, type, arrival
 * and departure times, hold-off, meeting point, comment and linked passengers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DashboardModels
{
    public class ProjectWaypoint
    {
        public int TransferId { get; set; }
        public List<BookingPassenger> LinkedPassengers { get; set; }

        /// <summary>
        /// Returns null when LinkedPassengers is null and "" for an empty list. Otherwise each
        /// "First Second" is trimmed and joined with ", ", so a missing second name gives "Ann"
        /// rather than "Ann ".
        /// </summary>
        public string LinkedPassengersDescription
        {
            get { return LinkedPassengers == null ? null : string.Join(", ", LinkedPassengers.Select(p => (p.FirstName + " " + p.SecondName).Trim())); }
        }
        public int SequenceNo { get; set; }
        public string Heading { get; set; }
        public string Detail { get; set; }
        public WaypointType Type { get; set; }
        public Nullable<DateTime> ArrivedAt { get; set; }
        public Nullable<DateTime> DepartedAt { get; set; }
        public int HoldOffMins { get; set; }
        public bool IsArrival { get; set; }
        public string AtTime { get; set; }
        public string MeetingPoint { get; set; }
        public string Comment { get; set; }
    }
}
