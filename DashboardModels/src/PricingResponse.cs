/*
 * Result of a pricing request: a validation outcome, the priced vehicles, a token, a Guid and a
 * server time offset.
 */
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    public class PricingResponse
    {
        /// <summary>
        /// A public field rather than a property.
        /// </summary>
        public int TimeOffsetToServer;
        public PricingValidationResponse Validation { get; set; }
        public List<PricingDetail> Vehicles { get; set; }
        public string VehicleToken { get; set; }
        public string Guid { get; set; }

        public PricingResponse()
        {
        }
    }
}
