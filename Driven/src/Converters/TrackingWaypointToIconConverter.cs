/*
 * Binds a waypoint view model to its icon, using the first item of the shared icon-and-tint lookup
 * for the waypoint's sequence number and its maximum sequence number.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Driven.ViewModels;

namespace Driven.Converters
{
    public class TrackingWaypointToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            WaypointViewModel viewModel = (WaypointViewModel)value;
            // A null binding value gives an empty icon name.
            if (viewModel == null) return "";

            return WaypointIconTintHelper.GetIconAndTint(viewModel.SequenceNumber, viewModel.MaxSequenceNumber).Item1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
