/*
 * Identifies an invoice by number and project cost centre.
 */
namespace DashboardModels
{
    public class Invoice
    {
        public int ProjectCostCentreId { get; set; }
        public int InvoiceNo { get; set; }
    }
}
