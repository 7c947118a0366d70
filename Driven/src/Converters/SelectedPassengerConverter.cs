/*
 * Turns a bound client profile into the FirstInitialFullName text of its selected passenger, for
 * one-way use from XAML, where the class serves as its own markup extension.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Driven.Models;

namespace Driven.Converters
{
    public class SelectedPassengerConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns null when there is no profile or no selected passenger, so the bound text
            // stays empty.
            FullClientProfile profile = (FullClientProfile)value;
            if (profile?.SelectedPassengerHashcode == null) return null;
            // Only the hashcode's presence is checked here; GetSelectedPassenger resolves which
            // passenger it names.
            return profile.GetSelectedPassenger().FirstInitialFullName;
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Write-back from the view is not supported.
            throw new NotImplementedException();
        }
    }
}
