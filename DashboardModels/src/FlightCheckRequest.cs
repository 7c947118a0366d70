/*
 * Asks for a flight lookup by carrier and number on a date, which DateIsArrival marks as arrival
 * or departure, with flags to load airport details.
 */
using System;

namespace DashboardModels
{
    public class FlightCheckRequest
    {
        public DateTime FlightDate { get; set; }
        public bool DateIsArrival { get; set; } // true == arrival/false == departure
        public string CarrierAndFlightNo { get; set; }
        public bool LoadDepartureAirportInfo { get; set; }
        public bool LoadArrivalAirportInfo { get; set; }
    }
}
