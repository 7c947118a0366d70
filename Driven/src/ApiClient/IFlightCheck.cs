/*
 * Contract for checking flights, returning a list of Flight for a FlightCheckRequest.
 */
using DashboardModels;
using Driven.Service;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public interface IFlightCheck
    {
        Task<List<Flight>> Check(IAuth authService, FlightCheckRequest flightCheckRequest);
    }
}
