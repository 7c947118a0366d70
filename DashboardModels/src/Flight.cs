/*
 * Describes a scheduled flight with its carrier and a code-share flag. For each end it holds the
 * airport code, name, city, terminal, location and time, and the arrival side adds a meeting
 * point. Waypoint builds its label from CarrierCode, then FlightNumber, then ArrivalAirport or
 * DepartureAirport.
 */
using System;

namespace DashboardModels
{
    public class Flight
    {
        public string CarrierCode { get; set; }
        public string FlightNumber { get; set; } // e.g. BA1040, CA999 
        public string CarrierName { get; set; }
        public bool CodeShare { get; set; }
        public string ArrivalAirport { get; set; }
        public int ArrivalMeetingPointId { get; set; }
        public string ArrivalMeetingPoint { get; set; }
        public string ArrivalCity { get; set; }
        public Location ArrivalLocation { get; set; }
        public string ArrivalAirportName { get; set; }
        public string ArrivalTerminal { get; set; }
        public DateTime ArrivalTime { get; set; }
        public string DepartureAirport { get; set; }
        public string DepartureCity { get; set; }
        public Location DepartureLocation { get; set; }
        public string DepartureAirportName { get; set; }
        public string DepartureTerminal { get; set; }
        public DateTime DepartureTime { get; set; }
    }
}
