/*
 * Describes a private flight by tail number, with arrival and departure airport, meeting point,
 * city, terminal, location and time, plus the handling agent's name and number. Waypoint labels it
 * "Jet", then the tail, then " x " and the airport name. It uses "TBC" when TailNumber is null or
 * empty.
 */
using System;

namespace DashboardModels
{
    public class PrivateFlight
    {
        public string TailNumber { get; set; } // e.g. VH-ABC
        public string ArrivalAirport { get; set; }
        public int ArrivalMeetingPointId { get; set; }
        public string ArrivalMeetingPoint { get; set; }
        public string ArrivalCity { get; set; }
        public Location ArrivalLocation { get; set; }
        public string ArrivalAirportName { get; set; } // e.g. Melbourne
        public string ArrivalTerminal { get; set; }
        public DateTime ArrivalTime { get; set; }
        public string DepartureAirport { get; set; }
        public string DepartureCity { get; set; }
        public Location DepartureLocation { get; set; }
        public string DepartureAirportName { get; set; } // e.g. Melbourne
        public string DepartureTerminal { get; set; }
        public DateTime DepartureTime { get; set; }

        public string HandlingAgentName { get; set; }
        public string HandlingAgentNumber { get; set; }
    }
}
