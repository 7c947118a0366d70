/*
 * Builds the list cell for one address book entry in code: a tinted location icon above a
 * horizontal row with the entry's Title and Subtitle labels. Tapping the row runs a command taken
 * from the element named "cvControl", passing the tapped entry. FindResource supplies the cell's
 * colour and styles.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Xamarin.CustomControls;
using Driven.Models;
using Xamarin.Essentials;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Plugin.Connectivity;


namespace Driven.Pages
{
    public partial class AddressPage : PopupPage
    {
        private ViewCell CreateAddressBookEntryCell()
        {
            var cell = new ViewCell();

            var outerLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(10, 10)
            };

            var icon = new TintedImage
            {
                TintColor = FindResource<Color>("MainBackgroundColor"),
                Source = "ic_location_city_black_24pt",
                HorizontalOptions = LayoutOptions.Start
            };
            outerLayout.Children.Add(icon);

            var detailLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(5, 5, 15, 5)
            };

            var tapGesture = new TapGestureRecognizer();
            // The command comes from cvControl's binding context rather than the cell's own,
            // because the cell's context is the entry whose Title and Subtitle it displays.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.AddressBookEntrySelectedCommand", source: this.FindByName<Element>("cvControl")));
            // "." binds the whole entry object, so the command receives the tapped entry itself.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            detailLayout.GestureRecognizers.Add(tapGesture);

            var titleLabel = new Label();
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
            titleLabel.Style = FindResource<Style>("AddressBookNameLabel");
            detailLayout.Children.Add(titleLabel);

            var subtitleLabel = new Label();
            subtitleLabel.SetBinding(Label.TextProperty, new Binding("Subtitle"));
            subtitleLabel.Style = FindResource<Style>("AddressBookDetailLabel");
            detailLayout.Children.Add(subtitleLabel);

            outerLayout.Children.Add(detailLayout);
            cell.View = outerLayout;
            return cell;
        }

        private T FindResource<T>(string key)
        {
            // Page resources win over application resources when both define the key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (T)value;
            // If the application dictionary also lacks the key, its indexer throws; a stored value
            // of another type makes the cast throw.
            return (T)Application.Current.Resources[key];
        }
    }
}
