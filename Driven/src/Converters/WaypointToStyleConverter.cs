/*
 * Chooses a label style from application resources using the bound WaypointMode and the Label
 * parameter's WaypointViewModel: the ControlLabel style when either input is missing or a
 * projected waypoint has no Waypoint yet, and ControlLabelSmallGreen otherwise.
 */
using System;
using System.Globalization;
using Driven.Models;
using Driven.ViewModels;
using Xamarin.Forms;

namespace Driven.Converters
{
    public class WaypointToStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
            {
                Application.Current.Resources.TryGetValue("ControlLabel", out var style1);
                return style1;
            }

            WaypointMode mode = (WaypointMode)value;
            WaypointViewModel viewModel = (WaypointViewModel)(parameter as Label).BindingContext;

            if (mode == WaypointMode.Projected && viewModel.Waypoint == null)
            {
                Application.Current.Resources.TryGetValue("ControlLabel", out var style2);
                return style2;
            }

            // Reached for any non-projected mode, and for projected mode once a Waypoint is set.
            Application.Current.Resources.TryGetValue("ControlLabelSmallGreen", out var style);

            return style;
        }

        /// <summary>
        /// Bindings using this converter must be one-way; converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
