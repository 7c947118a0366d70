/*
 * Formats a pricing response as display text: empty when there is nothing to show, a single price
 * when the cheapest and dearest vehicle are the same object (for example, only one vehicle), and
 * otherwise an approximate range from the lowest to the highest subtotal.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

using DashboardModels;

namespace Driven.Converters
{
    public class PricingResponseToRangeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return string.Empty;

            var pricingResponse = value as PricingResponse;
            if (pricingResponse.Validation != null && pricingResponse.Validation.Error) return string.Empty;
            if (pricingResponse.Vehicles.Count == 0) return string.Empty;

            // Sorting ascending by SubTotal puts the cheapest first and the dearest last; with
            // subtotals 42.6 and 118.2 and symbol "£", the result is "~£43 - £118".
            PricingDetail cheapestPricingDetail = pricingResponse.Vehicles.OrderBy(v => v.SubTotal).First();
            PricingDetail dearestPricingDetail = pricingResponse.Vehicles.OrderBy(v => v.SubTotal).Last();

            if (cheapestPricingDetail == dearestPricingDetail) return DisplayPrice(cheapestPricingDetail);
            return $"~{DisplayPrice(cheapestPricingDetail)} - {DisplayPrice(dearestPricingDetail)}";
        }

        /// <summary>
        /// Math.Round with no rounding mode rounds to whole units with ties going to even, so 2.5
        /// shows as 2.
        /// </summary>
        private string DisplayPrice(PricingDetail pricingDetail)
        {
            return $"{pricingDetail.CurrencySymbol}{Math.Round(pricingDetail.SubTotal, 0)}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
