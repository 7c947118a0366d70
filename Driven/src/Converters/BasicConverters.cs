using System;
using System.Globalization;
using Xamarin.Forms;

namespace Driven.Converters
{
    public class NegateBooleanConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }

    public class IsNullConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null;
        }
    }

    public class IsNotNullConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }
    }

    /// <summary>
    /// True when the value equals the parameter (same type and value, e.g. an int PageMode and an
    /// x:Int32, or an enum and an x:Static of it).
    /// </summary>
    public class IsEqualConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Equals(value, parameter);
        }
    }

    /// <summary>
    /// Compares an enum value with an int parameter by the enum's number.
    /// </summary>
    public class IsEnumCastToIntEqual : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && parameter != null && System.Convert.ToInt32(value) == System.Convert.ToInt32(parameter);
        }
    }

    public class StringIsNullOrEmptyConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string);
        }
    }

    public class StringIsNotNullOrEmptyConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }
    }

    /// <summary>
    /// Row height: zero for an empty string, else the parameter in units (Auto without one).
    /// </summary>
    public class StringIsNullZeroHeightConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value as string))
                return new GridLength(0);
            return parameter == null ? GridLength.Auto : new GridLength(System.Convert.ToDouble(parameter));
        }
    }

    /// <summary>
    /// string.Format(parameter, value) in upper case, e.g. "{0:ddd}" and a date give "MON".
    /// </summary>
    public class StringFormatToUpperConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string format = parameter as string ?? "{0}";
            return string.Format(culture, format, value).ToUpper();
        }
    }
}
