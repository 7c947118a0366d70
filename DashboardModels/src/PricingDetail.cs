/*
 * One priced vehicle option for a journey: vehicle class, route, a subtotal, tax and total in one
 * currency, and a second set of amounts in a local currency. It also carries a tax display flag, a
 * prebook lead time and a token.
 */
namespace DashboardModels
{
    public class PricingDetail
    {
        public int Id { get; set; }
        public bool PassengerCanBook { get; set; }
        public int LocationId { get; set; }

        public string Route { get; set; }

        public int VehicleClassId { get; set; }
        public string VehicleClassName { get; set; }

        /// <summary>
        /// Amounts in the currency named by CurrencyID, CurrencyISO and CurrencySymbol.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal Tax { get; set; }
        public decimal TaxRate { get; set; }
        public decimal Total { get; set; }

        public bool ShowTax { get; set; }
        public string TaxDescription { get; set; }

        public int CurrencyID { get; set; }
        public string CurrencyISO { get; set; }
        public string CurrencySymbol { get; set; }

        // Prebook time in minutes, for advance booking.
        public int PrebookMinutes { get; set; }

        /// <summary>
        /// The same amounts again, in the currency named by LocalCurrencyISO and
        /// LocalCurrencySymbol.
        /// </summary>
        public string LocalCurrencyISO { get; set; }
        public string LocalCurrencySymbol { get; set; }
        public decimal LocalSubTotal { get; set; }
        public decimal LocalTaxRate { get; set; }
        public decimal LocalTax { get; set; }
        public decimal LocalTotal { get; set; }

        public string Token { get; set; }

        public PricingDetail()
        {
        }
    }
}
