using System;
using System.Globalization;
using Driven.ResX;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.MarkupExtensions
{
    /// <summary>
    /// {markupext:AppResource Key} gives the text of Key from AppResources for the current UI
    /// culture, or the key itself if the resources lack it. The service provider is not used, so
    /// code may pass null.
    /// </summary>
    [ContentProperty("Text")]
    public class AppResourceExtension : IMarkupExtension<string>
    {
        public string Text { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return string.Empty;
            return AppResources.ResourceManager.GetString(Text, CultureInfo.CurrentUICulture) ?? Text;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
