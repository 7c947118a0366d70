/*
 * Base for one-way value converters; ProvideValue returns the instance itself, so XAML can use
 * each subclass both as a resource and inline as a markup extension.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Converters
{
    /// <summary>
    /// One-way converter usable both as a resource and inline as {converters:X}.
    /// </summary>
    public abstract class MarkupConverter : IValueConverter, IMarkupExtension
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A binding that writes a value back through one of these converters throws here.
            throw new NotImplementedException();
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
