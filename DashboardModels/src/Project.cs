/*
 * Holds one project's bookings, teams, itineraries, invoices and booker contact details, and
 * derives display values from them. IsCompleted, DateRangeString and LocationsString are computed
 * on each read and are never stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DashboardModels
{
    /// <summary>
    /// A project with its bookings, teams, itineraries and invoices, and contact details for the
    /// booker.
    /// </summary>
    public class Project
    {
        public List<ProjectBooking> Bookings { get; set; }
        public string ProjectName { get; set; }
        public int ProjectId { get; set; }
        public string TeamName { get; set; }
        public bool IsMe { get; set; }
        public string BookerName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public List<ProjectTeam> Teams { get; set; }
        public List<ProjectSubTeam> SubTeams { get; set; }
        public List<Itinerary> Itineraries { get; set; }
        public List<Invoice> Invoices { get; set; }
        public string BookerPhoneNumber { get; set; }
        public string BookerEmail { get; set; }
        public bool Conference { get; set; }
        public string Colour { get; set; } // "#rrggbb"
        public int Status { get; set; } // values of the app's ProjectStatus

        /// <summary>
        /// Null means "not set", so IsCompleted is worked out from EndDate.
        /// </summary>
        private bool? isCompleted;

        // Ended before today, unless set.
        public bool IsCompleted
        {
            // Compares dates only, in local time: an EndDate of yesterday gives true, and one of
            // today gives false.
            get { return isCompleted ?? EndDate.Date < DateTime.Now.Date; }
            set { isCompleted = value; }
        }

        public string DateRangeString
        {
            // A range leaves the year off the start date, so a span across a new year shows only
            // the end year.
            get { return StartDate.Date == EndDate.Date ? StartDate.ToString("d MMM yyyy") : StartDate.ToString("d MMM") + " - " + EndDate.ToString("d MMM yyyy"); }
        }

        public string LocationsString
        {
            // Null Bookings gives an empty string. Blank locations are dropped, and Distinct
            // removes exact, case-sensitive repeats while keeping the order they were first seen.
            get { return Bookings == null ? string.Empty : string.Join(", ", Bookings.Select(b => b.Location).Where(l => !string.IsNullOrEmpty(l)).Distinct()); }
        }
    }
}
