/*
 * Points to a priced result by its Guid and a chosen vehicle number.
 */
using System;

namespace DashboardModels
{
    public class PricingReference
    {
        public string Guid { get; set; }
        public int VehicleSelection { get; set; }

        public PricingReference()
        {
        }
    }
}
