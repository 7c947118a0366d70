/*
 * Binds an integer sequence number to a waypoint icon; the converter parameter must be a
 * RepeaterView whose BindingContext is the MainPageModel, which supplies the total waypoint count
 * the lookup needs alongside the number.
 */
using System;
using System.Globalization;
using Driven.PageModels;
using Xamarin.CustomControls;
using Xamarin.Forms;

namespace Driven.Converters
{
    public class WaypointToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int sequenceNumber = (int)value;
            MainPageModel viewModel = (MainPageModel)(parameter as RepeaterView).BindingContext;

            return WaypointIconTintHelper.GetIconAndTint(sequenceNumber, viewModel.GetWaypointCount()).Item1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
