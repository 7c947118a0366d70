/*
 * Builds, in code, the cell shown for one address search result: a vertical row holding a place
 * icon, a horizontal name and detail label pair, and a star icon, all bound to the row's item.
 * Tapping the row runs the command on the binding context of the page element named "cvControl"
 * and passes the item itself. Colors and styles are looked up by key, first on the owning page and
 * then on the application.
 */
using System.Collections.Generic;
using Driven.Converters;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Xamarin.Forms;

namespace Driven.Pages
{
	public partial class AddressPage : Rg.Plugins.Popup.Pages.PopupPage
	{
		private sealed partial class TemplateLoaders
		{
			internal sealed partial class SearchResultCellTemplate
			{
				internal object[] parentValues;
				/// <summary>
				/// The owning page; it should be set before LoadDataTemplate runs, or resource
				/// lookup falls back to the application alone.
				/// </summary>
				internal AddressPage root;

				internal object LoadDataTemplate ()
				{
					var rowLayout = new StackLayout {
						Orientation = StackOrientation.Vertical,
						Padding = new Thickness (10, 10)
					};

					var tapGesture = new TapGestureRecognizer ();
					// With a null root the binding source is null, so the path would resolve
					// against the row item instead of the page control.
					tapGesture.SetBinding (TapGestureRecognizer.CommandProperty,
						new Binding ("BindingContext.SearchResultSelectedCommand", source: root?.FindByName<object> ("cvControl")));
					// "." makes the tapped search result itself the command parameter.
					tapGesture.SetBinding (TapGestureRecognizer.CommandParameterProperty, ".");
					rowLayout.GestureRecognizers.Add (tapGesture);

					var placeIcon = new TintedImage {
						TintColor = (Color)FindResource ("MainBackgroundColor"),
						Source = "ic_location_city_black_24pt",
						HorizontalOptions = LayoutOptions.Start
					};
					rowLayout.Children.Add (placeIcon);

					var textLayout = new StackLayout {
						Orientation = StackOrientation.Horizontal,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						VerticalOptions = LayoutOptions.CenterAndExpand,
						Padding = new Thickness (5, 5, 15, 5)
					};

					var nameLabel = new Label ();
					nameLabel.SetBinding (Label.TextProperty, "Name");
					nameLabel.Style = (Style)FindResource ("AddressBookNameLabel");
					textLayout.Children.Add (nameLabel);

					var detailLabel = new Label ();
					detailLabel.SetBinding (Label.TextProperty, "Detail");
					detailLabel.Style = (Style)FindResource ("AddressBookDetailLabel");
					textLayout.Children.Add (detailLabel);

					rowLayout.Children.Add (textLayout);

					var starIcon = new TintedImage {
						TintColor = (Color)FindResource ("DisabledGrey"),
						Source = "ic_star_black_24"
					};
					// Visibility is whatever the converter returns for the result's Source with
					// the address book as parameter.
					starIcon.SetBinding (VisualElement.IsVisibleProperty,
						new Binding ("Source", converter: new IsEnumCastToIntEqual (), converterParameter: (int)DashboardModels.AddressSearchResultSource.AddressBook));
					starIcon.HorizontalOptions = LayoutOptions.End;
					rowLayout.Children.Add (starIcon);

					return new ViewCell { View = rowLayout };
				}

				/// <summary>
				/// Page resources win over application resources with the same key; a key found in
				/// neither throws, which aborts building the whole cell.
				/// </summary>
				private object FindResource (string key)
				{
					object value;
					if (root != null && root.Resources != null && root.Resources.TryGetValue (key, out value))
						return value;
					if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
						return value;
					throw new KeyNotFoundException ($"StaticResource not found for key {key}");
				}
			}
		}
	}
}
