/*
 * Normalises a flight lookup and passes it, with the auth service, to the API client, which runs
 * the request and returns the matching flights.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DashboardModels;

namespace Driven.Service
{
    public class FlightCheck : IFlightCheck
    {
        private readonly ApiClient.IFlightCheck flightCheckClient;
        private readonly IAuth authService;

        public FlightCheck(ApiClient.IFlightCheck client, IAuth authService)
        {
            this.flightCheckClient = client;
            this.authService = authService;
        }

        public Task<List<Flight>> Check(string flightNo, DateTime date, bool dateIsArrival)
        {
            // For example, "ba 123" becomes "BA123" and any time of day on the date is dropped. A
            // null flightNo throws here, before any request is made.
            return flightCheckClient.Check(authService, new FlightCheckRequest
            {
                CarrierAndFlightNo = flightNo.Replace(" ", "").ToUpperInvariant(),
                FlightDate = date.Date,
                DateIsArrival = dateIsArrival,
                LoadDepartureAirportInfo = true,
                LoadArrivalAirportInfo = true
            });
        }
    }
}
