/*
 * A voucher code's discount, given as a percent, an amount, and discounted subtotal, tax and
 * total.
 */
namespace DashboardModels
{
    public class VoucherResponse
    {
        public string VoucherCode { get; set; }
        public decimal DiscountPercent { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountSubTotal { get; set; }
        public decimal DiscountTax { get; set; }
        public decimal DiscountTotal { get; set; }
    }
}
