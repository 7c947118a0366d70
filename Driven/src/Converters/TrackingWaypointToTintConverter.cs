/*
 * Binds a waypoint view model to its tint, using the second item of the same icon-and-tint lookup
 * the icon converter uses, with the same sequence and maximum sequence numbers.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Driven.ViewModels;

namespace Driven.Converters
{
    public class TrackingWaypointToTintConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            WaypointViewModel viewModel = (WaypointViewModel)value;
            // A null binding value falls back to black.
            if (viewModel == null) return "#000000";

            return WaypointIconTintHelper.GetIconAndTint(viewModel.SequenceNumber, viewModel.MaxSequenceNumber).Item2;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
