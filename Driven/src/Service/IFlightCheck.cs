/*
 * Looks up flights by number and date; the flag says whether the date is the arrival date.
 */
using DashboardModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.Service
{
    public interface IFlightCheck
    {
        Task<List<Flight>> Check(string flightNo, DateTime date, bool dateIsArrival);
    }
}
