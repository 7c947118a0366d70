/*
 * Holds the value entered for one billing reference, keyed by position.
 */
namespace DashboardModels
{
    public class BillingReferenceData
    {
        public int Position { get; set; }
        public string Data { get; set; }
        public int DataId { get; set; }
    }
}
