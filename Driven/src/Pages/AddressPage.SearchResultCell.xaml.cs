/*
 * Builds in code the row template for the address search list: each row is a horizontal layout
 * with a tinted icon and a description label, both bound to the row's item. The icon's tint and
 * the label's style come from FindResource, which looks in the page's resources first and then in
 * the application's.
 */
using Rg.Plugins.Popup.Pages;
using Plugin.Connectivity;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Driven.Converters;

namespace Driven.Pages
{
    public partial class AddressPage : PopupPage
    {
        private object CreateSearchResultCell()
        {
            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 10)
            };

            var icon = new TintedImage
            {
                TintColor = (Color)FindResource("MainBackgroundColor"),
                HorizontalOptions = LayoutOptions.Start
            };
            // The path "." hands the whole item to the converter, and SearchListView goes along as
            // the parameter, so the icon can depend on both the item and the list.
            icon.SetBinding(Image.SourceProperty, new Binding(".", converter: new AddressSearchResultToIconConverter(), converterParameter: SearchListView));
            layout.Children.Add(icon);

            var description = new Label
            {
                Margin = new Thickness(5, 5, 15, 5),
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)FindResource("AddressBookNameLabel")
            };
            description.SetBinding(Label.TextProperty, "Description");
            layout.Children.Add(description);

            return new ViewCell { View = layout };
        }

        private object FindResource(string key)
        {
            // Checking the page first means a page entry overrides an application entry with the
            // same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The ResourceDictionary indexer throws KeyNotFoundException when the key is in
            // neither dictionary.
            return Application.Current.Resources[key];
        }
    }
}
