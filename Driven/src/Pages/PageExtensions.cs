using Driven.Platform;
using Xamarin.Forms;

namespace Driven.Pages
{
    public static class PageExtensions
    {
        /// <summary>
        /// Sets the page's top padding to the platform status bar's height (0 when no platform
        /// service is registered), keeping the other sides, for pages drawn under the status bar.
        /// </summary>
        public static void SetPaddingAllowForStatusBar(this Page page)
        {
            int height = DependencyService.Get<IStatusBar>()?.GetHeight() ?? 0;
            page.Padding = new Thickness(page.Padding.Left, height, page.Padding.Right, page.Padding.Bottom);
        }
    }

    /// <summary>
    /// The carousel's pages given in XAML as a list of templates, one per tab.
    /// </summary>
    public class CarouselPageTemplateList : System.Collections.Generic.List<DataTemplate>
    {
    }
}
