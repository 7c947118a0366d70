using System;
using System.Collections.Generic;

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
    }
}
