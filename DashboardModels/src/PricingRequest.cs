/*
 * Request for prices on a journey: pickup, dropoff, intermediate waypoints, time or ASAP, and the
 * passenger.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    public class PricingRequest
    {
        public WaypointSave Pickup { get; set; }
        public WaypointSave Dropoff { get; set; }
        public List<WaypointSave> Waypoints { get; set; }
        public System.DateTime PickupDateTime { get; set; }
        public bool IsASAP { get; set; }
        public int AdditionalStops { get; set; }
        public bool UsingPersonalCard { get; set; }
        /// <summary>
        /// Route lengths in metres, one for the shortest route and one for the quickest.
        /// </summary>
        public int ShortestMetres { get; set; }
        public int QuickestMetres { get; set; }
        public bool EmailOnSuccess { get; set; }
        public int PassengerId { get; set; }

        public PricingRequest()
        {
        }
    }
}
