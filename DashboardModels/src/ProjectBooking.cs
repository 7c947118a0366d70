/*
 * Summarises one booking within a project for team and sub-team views. It holds the pickup time or
 * a TBA flag, GMT offset, passenger and location, progress timestamps, vehicle, driver, waypoints,
 * passengers and instructions. The timestamps are nullable, so a missing value stays distinct from
 * any real time. Its waypoints are ProjectWaypoint items, which describe linked passengers the
 * same way Waypoint does.
 */
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    public class ProjectBooking
    {
        public int ReservationId { get; set; }
        public int TeamId { get; set; }
        public int SubTeamId { get; set; }
        public bool PickupTba { get; set; }
        public Nullable<DateTime> PickupDateTime { get; set; }
        public decimal GMTOffset { get; set; }
        public string PassengerName { get; set; }
        public string PassengerMobile { get; set; }
        public string Location { get; set; }
        public int LocationId { get; set; }
        public string Country { get; set; }
        public Nullable<DateTime> MetPassengersAt { get; set; }
        public Nullable<DateTime> EnRouteAt { get; set; }
        public Vehicle Vehicle { get; set; }
        public Driver Driver { get; set; }
        public bool ShowDetails { get; set; } // determines whether or not details should be displayed to the client
        public List<ProjectWaypoint> Waypoints { get; set; }
        public List<BookingPassenger> Passengers { get; set; }
        public string UniqueCode { get; set; } // provided by project
        public string Guid { get; set; } // the booking access guid
        public List<string> SpecialInstructions { get; set; }
    }
}
