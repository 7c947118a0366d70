using System;
using System.Globalization;
using Driven.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Converters
{
    /// <summary>
    /// Acts as both the binding converter and its own XAML markup extension, so it can be used
    /// inline without declaring a resource.
    /// </summary>
    public class ProjectStatusToColourConverter : IValueConverter, IMarkupExtension
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Cast assumes a boxed ProjectStatus; any status outside the three named cases falls
            // to the light grey default.
            ProjectStatus projectStatus = (ProjectStatus)value;

            // Each status maps to a fixed hex colour string, e.g. Green yields "#218b62".
            switch (projectStatus)
            {
                case ProjectStatus.Amber:
                    return "#eb7b29";
                case ProjectStatus.Green:
                    return "#218b62";
                case ProjectStatus.Red:
                    return "#d8153a";
                default:
                    return "#eeeeee";
            }
        }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // The markup extension hands back this same instance as the converter, which keeps no
            // state between calls.
            return this;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only source-to-target conversion is supported; a binding that writes back reaches
            // this throw.
            throw new NotImplementedException();
        }
    }
}
