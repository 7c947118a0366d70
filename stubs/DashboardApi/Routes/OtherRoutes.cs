// Part of the booking-server stand-in (DashboardApi): the version/check and flightcheck/check routes.
using System;
using System.Collections.Generic;
using System.Linq;
using DashboardModels;
using Microsoft.AspNetCore.Mvc;

namespace DashboardApi
{
    public class VersionController : ApiController
    {
        public VersionController(State state) : base(state)
        {
        }

        public VersionCheckResponse Check([FromBody] VersionCheckRequest request)
        {
            return new VersionCheckResponse { LatestVersion = State.Settings.LatestVersion, MustUpdateToVersion = State.Settings.MustUpdateVersion };
        }
    }

    public class FlightCheckController : ApiController
    {
        public FlightCheckController(State state) : base(state)
        {
        }

        // The seed's flights run daily: a match is moved onto the asked date (of arrival or of departure).
        public List<Flight> Check([FromBody] FlightCheckRequest request)
        {
            string Normalise(string s) => new string((s ?? "").Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
            string code = Normalise(request?.CarrierAndFlightNo);
            var flights = new List<Flight>();
            foreach (var match in State.Flights.Where(f => code.Length > 0 && Normalise(f.CarrierCode + f.FlightNumber) == code))
            {
                var flight = State.Copy(match);
                var shift = request.FlightDate.Date - (request.DateIsArrival ? flight.ArrivalTime : flight.DepartureTime).Date;
                flight.ArrivalTime += shift;
                flight.DepartureTime += shift;
                var arrival = State.Airports.FirstOrDefault(a => a.IATA == flight.ArrivalAirport);
                var terminal = arrival?.Terminals?.FirstOrDefault(t => t.Name == flight.ArrivalTerminal);
                if (request.LoadArrivalAirportInfo && arrival != null)
                {
                    flight.ArrivalAirportName = arrival.Name;
                    flight.ArrivalCity = arrival.LocationName;
                    flight.ArrivalLocation = terminal?.Location ?? arrival.DefaultLocation;
                    flight.ArrivalMeetingPointId = terminal?.MeetingPointId ?? arrival.DefaultMeetingPointId;
                    flight.ArrivalMeetingPoint = terminal == null ? null : "Terminal " + terminal.Name;
                }
                var departure = State.Airports.FirstOrDefault(a => a.IATA == flight.DepartureAirport);
                if (request.LoadDepartureAirportInfo && departure != null)
                {
                    flight.DepartureAirportName = departure.Name;
                    flight.DepartureCity = departure.LocationName;
                    flight.DepartureLocation = departure.Terminals?.FirstOrDefault(t => t.Name == flight.DepartureTerminal)?.Location ?? departure.DefaultLocation;
                }
                flights.Add(flight);
            }
            return flights;
        }
    }
}
