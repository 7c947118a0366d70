using System;
using System.Globalization;
using Xamarin.Forms;

using Driven.Models;

namespace Driven.Converters
{
    public class SelectedPassengerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null when there is no profile or no selected passenger, so the bound text
            // stays empty.
            FullClientProfile profile = (FullClientProfile)value;
            if (profile?.SelectedPassengerHashcode == null) return null;
            return profile.GetSelectedPassenger().FirstInitialFullName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
