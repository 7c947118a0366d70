/*
 * Picks a label text colour from the bound WaypointMode value and the Label passed as converter
 * parameter, whose BindingContext supplies the waypoint view model.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Driven.Models;
using Driven.ViewModels;

namespace Driven.Converters
{
    public class WaypointToFontColourConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null) return "-1";

            WaypointMode mode = (WaypointMode)value;
            WaypointViewModel viewModel = (WaypointViewModel)(parameter as Label).BindingContext;

            // Projected mode takes the first colour whether or not a Waypoint is set; any other
            // mode takes the second colour when a Waypoint is set and the third when it is not.
            if (mode == WaypointMode.Projected) return Color.FromHex("#4285F4");
            else if (mode != WaypointMode.Projected && viewModel.Waypoint != null) return Color.FromHex("#2f3442");
            else return Color.FromHex("#2d8977");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
