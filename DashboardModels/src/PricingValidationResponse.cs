/*
 * Pricing validation outcome: warning and error flags with a message.
 */
namespace DashboardModels
{
    public class PricingValidationResponse
    {
        public bool Warning { get; set; }
        public bool Error { get; set; }
        public string Message { get; set; }

        public PricingValidationResponse()
        {
        }
    }
}
