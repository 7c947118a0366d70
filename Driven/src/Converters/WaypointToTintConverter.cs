/*
 * Returns the tint half of the icon-and-tint lookup for an integer sequence number in a
 * RepeaterView of waypoints, taking the waypoint count from the repeater's MainPageModel binding
 * context.
 */
using System;
using System.Globalization;
using Driven.PageModels;
using Xamarin.CustomControls;
using Xamarin.Forms;

namespace Driven.Converters
{
    public class WaypointToTintConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int sequenceNumber = (int)value;
            MainPageModel viewModel = (MainPageModel)(parameter as RepeaterView).BindingContext;

            return WaypointIconTintHelper.GetIconAndTint(sequenceNumber, viewModel.GetWaypointCount()).Item2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
