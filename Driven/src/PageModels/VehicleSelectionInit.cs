/*
 * Pairs the pricing request with an optional earlier pricing response, so the vehicle selection
 * page model can show those prices directly or fetch fresh ones with the request.
 */
using DashboardModels;

namespace Driven.PageModels
{
    public class VehicleSelectionInit
    {
        #region Properties

        public PricingRequest Request { get; }
        public PricingResponse Response { get; }

        #endregion Properties

        #region Constructor(s)

        public VehicleSelectionInit(PricingRequest pricingRequest, PricingResponse pricingResponse)
        {
            Request = pricingRequest;
            Response = pricingResponse;
        }

        #endregion Constructor(s)
    }
}
