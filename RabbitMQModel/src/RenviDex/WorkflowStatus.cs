/*
 * Flat status snapshot that only carries values and computes nothing. Most counters are paired
 * with a string time field of the same prefix, while the invoice and cost-centre counters stand
 * alone. Unset members keep their defaults: 0 for the ints and null for the strings.
 */
namespace RabbitMQModel.RenviDex
{
    public class WorkflowStatus
    {
        public string requestType { get; set; }
        public int state { get; set; }
        /// <summary>
        /// The count and time fields below come in pairs, each count followed by its time, up to
        /// popupCount and popupTime.
        /// </summary>
        public int deliveryProblemCount { get; set; }
        /// <summary>
        /// Times are kept as strings, so their format is whatever the sender writes, and nothing in
        /// this class parses or checks them.
        /// </summary>
        public string deliveryProblemTime { get; set; }
        public int notAllocatedCount { get; set; }
        public string notAllocatedTime { get; set; }
        public int driverCallCount { get; set; }
        public string driverCallTime { get; set; }
        public int notSentCount { get; set; }
        public string notSentTime { get; set; }
        public int driverDetailsNotSentCount { get; set; }
        public string driverDetailsNotSentTime { get; set; }
        public int missingDetailCount { get; set; }
        public string missingDetailTime { get; set; }
        public int notConfirmedCount { get; set; }
        public string notConfirmedTime { get; set; }
        public int itineraryCount { get; set; }
        public string itineraryTime { get; set; }
        public int popupCount { get; set; }
        public string popupTime { get; set; }
        /// <summary>
        /// From here on the counts have no matching time field.
        /// </summary>
        public int awaitingInvoiceCount { get; set; }
        public int costCentresAwaitingCheckingCount { get; set; }
        public int costCentresReadyCount { get; set; }
        public int costCentresCCApprovedCount { get; set; }
        public int costCentresAccPackCount { get; set; }
        public string replicationWarning { get; set; }
    }
}
