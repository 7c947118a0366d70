/*
 * Builds the nearby-places view of the address popup in code and returns it as an object. A padded
 * ContentView wraps a stack with two panels that bind LocationIsEnabled in opposite senses. One
 * panel asks the user to turn on location services. The other holds a one-cell grid that layers a
 * no-network notice, the results list, a gray overlay and a spinner. Visibility depends on
 * SearchHasNoNetwork, SearchIsBusy and IsPickup, all bound against the page's binding context.
 * Styles and paddings come through FindStaticResource, which looks in the page resources before
 * the application resources.
 */
using Driven.Converters;
using Driven.MarkupExtensions;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    public partial class AddressPage : PopupPage
    {
        private object LoadAddressContent()
        {
            var contentView = new ContentView
            {
                Padding = (Thickness)FindStaticResource("AddressPageContentViewPadding")
            };

            var container = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0
            };

            var locationDisabledLayout = new StackLayout
            {
                Padding = new Thickness(60),
                Spacing = 40,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            // NegateBooleanConverter inverts LocationIsEnabled, so this message panel shows only
            // when location is off. The sibling panel below binds the same property without the
            // converter, so the two swap places.
            locationDisabledLayout.SetBinding(VisualElement.IsVisibleProperty, "LocationIsEnabled", converter: new NegateBooleanConverter());

            locationDisabledLayout.Children.Add(new Image
            {
                Margin = new Thickness(0, 30, 0, 0),
                Source = "additional_stop_48.png",
                HorizontalOptions = LayoutOptions.Center
            });

            locationDisabledLayout.Children.Add(new Label
            {
                Text = "In order for us to show you nearby places and your current location on the map, you need to enable location services on your phone. Please do this by enabling it in your phone settings.",
                Style = (Style)FindStaticResource("DialogContentLabel")
            });

            container.Children.Add(locationDisabledLayout);

            var locationEnabledLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            locationEnabledLayout.SetBinding(VisualElement.IsVisibleProperty, "LocationIsEnabled");

            var grid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // One star row and one star column give the grid a single cell. Every child below is
            // placed at row 0, column 0, so they overlap. Later children draw over earlier ones:
            // notice, then list, then overlay, then spinner.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var noNetworkLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // This notice and the results list bind SearchHasNoNetwork in opposite senses, so in
            // the shared cell one replaces the other.
            noNetworkLayout.SetBinding(VisualElement.IsVisibleProperty, "SearchHasNoNetwork");
            Grid.SetRow(noNetworkLayout, 0);
            Grid.SetColumn(noNetworkLayout, 0);

            noNetworkLayout.Children.Add(new TintedImage
            {
                TintColor = Color.FromRgb(192, 192, 192),
                Source = "ic_error_black_24"
            });

            noNetworkLayout.Children.Add(new Label
            {
                Text = new AppResourceExtension { Text = "NoNetworkData" }.ProvideValue(null),
                Style = (Style)FindStaticResource("SubTitleText")
            });

            grid.Children.Add(noNetworkLayout);

            var resultsList = new Driven.Controls.ListView
            {
                Margin = new Thickness(0),
                SeparatorColor = Color.FromRgb(192, 192, 192),
                SeparatorVisibility = SeparatorVisibility.Default,
                HasUnevenRows = true
            };
            Grid.SetRow(resultsList, 0);
            Grid.SetColumn(resultsList, 0);
            resultsList.SetBinding(VisualElement.IsVisibleProperty, "SearchHasNoNetwork", converter: new NegateBooleanConverter());
            resultsList.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "NearbySearchResults");
            resultsList.SetBinding(Driven.Controls.ListView.ItemTappedCommandProperty, "SearchResultSelectedCommand");

            // When IsPickup matches the string "False", the setter replaces the list header with
            // an empty string, which removes the current-location row. When the value no longer
            // matches, the trigger's setter is undone and the header assigned below returns.
            var pickupTrigger = new DataTrigger(typeof(ListView))
            {
                Binding = new Binding("IsPickup"),
                Value = "False"
            };
            pickupTrigger.Setters.Add(new Setter { Property = ListView.HeaderProperty, Value = "" });
            resultsList.Triggers.Add(pickupTrigger);

            var currentLocationHeader = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10, 20, 10, 10)
            };
            // The header also hides itself when IsPickup is false, on top of the trigger above.
            currentLocationHeader.SetBinding(VisualElement.IsVisibleProperty, "IsPickup");

            // A tap anywhere in the header row runs UseCurrentLocationCommand from the binding
            // context.
            var currentLocationTap = new TapGestureRecognizer();
            currentLocationTap.SetBinding(TapGestureRecognizer.CommandProperty, "UseCurrentLocationCommand");
            currentLocationHeader.GestureRecognizers.Add(currentLocationTap);

            currentLocationHeader.Children.Add(new TintedImage
            {
                TintColor = Color.FromRgb(66, 133, 244),
                Source = "ic_my_location_black_24",
                HorizontalOptions = LayoutOptions.Start
            });

            var currentLocationTextLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(5, 5, 15, 5)
            };

            currentLocationTextLayout.Children.Add(new Label
            {
                Text = "Use my current location",
                TextColor = Color.FromRgb(66, 133, 244),
                Style = (Style)FindStaticResource("AddressBookNameLabel")
            });

            currentLocationHeader.Children.Add(currentLocationTextLayout);
            resultsList.Header = currentLocationHeader;

            // Each result row is built by SearchResultCellTemplate.LoadDataTemplate, and root
            // hands that template a reference to this page.
            resultsList.ItemTemplate = new DataTemplate(new TemplateLoaders.SearchResultCellTemplate { root = this }.LoadDataTemplate);

            grid.Children.Add(resultsList);

            // This half-transparent box is added after the list, so while SearchIsBusy is true it
            // covers the list. The spinner added next sits above it.
            var busyOverlay = new BoxView
            {
                BackgroundColor = Color.Gray,
                Opacity = 0.5
            };
            Grid.SetRow(busyOverlay, 0);
            Grid.SetColumn(busyOverlay, 0);
            busyOverlay.SetBinding(VisualElement.IsVisibleProperty, "SearchIsBusy");
            grid.Children.Add(busyOverlay);

            var busyIndicator = new ActivityIndicator
            {
                Style = (Style)FindStaticResource("SmallActivityIndicator")
            };
            Grid.SetRow(busyIndicator, 0);
            Grid.SetColumn(busyIndicator, 0);
            // IsRunning and IsVisible are both bound to SearchIsBusy, so the spinner animates only
            // while it is shown.
            busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "SearchIsBusy");
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "SearchIsBusy");
            grid.Children.Add(busyIndicator);

            locationEnabledLayout.Children.Add(grid);
            container.Children.Add(locationEnabledLayout);
            contentView.Content = container;

            return contentView;
        }

        /// <summary>
        /// Returns the page-level entry when Resources exists and holds the key. Otherwise it reads
        /// the application dictionary by indexer, which throws if the key is missing there too.
        /// Callers cast the result, so an entry of the wrong type fails at the cast.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
