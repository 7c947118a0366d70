/*
 * Posts a flight check request to the check action of the flightcheck controller, initialising
 * auth first because it is not a login attempt. It returns the flights deserialised from the
 * reply.
 */
using DashboardModels;
using Driven.Service;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    /// <summary>
    /// Calls the "flightcheck" controller.
    /// </summary>
    public class FlightCheck : IFlightCheck
    {
        IApiCallHandler apiCallHandler;

        public FlightCheck(IApiCallHandler apiCallHandler)
        {
            this.apiCallHandler = apiCallHandler;
        }

        public async Task<List<Flight>> Check(IAuth authService, FlightCheckRequest flightCheckRequest)
        {
            return await this.apiCallHandler.Post<List<Flight>>(authService, "flightcheck", "check", flightCheckRequest);
        }
    }
}
