using System;
using System.Globalization;
using DashboardModels;
using Xamarin.Forms;

namespace Driven.Converters
{
    /// <summary>
    /// Caption of a stop from its sequence number: 1 is the pickup, then the stops count on.
    /// </summary>
    public class WaypointSequenceTextConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int sequenceNo = value is int i ? i : 0;
            return sequenceNo <= 1 ? "Pickup" : "Stop " + (sequenceNo - 1);
        }
    }

    public class IsWaypointAnAirportConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Waypoint waypoint && (waypoint.Airport != null || waypoint.Flight != null);
        }
    }

    /// <summary>
    /// True for an entry that may still be saved to the personal address book.
    /// </summary>
    public class CanShowSaveAddressBookConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is AddressBookEntry entry && entry.CanBeSavedToPersonalAddressBook && entry.Type != AddressBookEntryType.StoredAddress;
        }
    }

    /// <summary>
    /// True for an entry already in the personal address book, which may be forgotten.
    /// </summary>
    public class CanShowSavedAddressBookConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is AddressBookEntry entry && entry.Type == AddressBookEntryType.StoredAddress;
        }
    }

    /// <summary>
    /// Icon of a search result by where it came from.
    /// </summary>
    public class AddressSearchResultToIconConverter : MarkupConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((value as AddressSearchResult)?.Source)
            {
                case AddressSearchResultSource.ClientSideAddressBookEntry:
                    return "ic_star_black_24";
                case AddressSearchResultSource.ClientSideAirport:
                    return "ic_place_black_24";
                default:
                    return "ic_location_city_black_24pt";
            }
        }
    }

    /// <summary>
    /// Style of a tab label: the app style named by ActiveStyleKey when the bound position is the
    /// parameter, else the same style dimmed.
    /// </summary>
    public abstract class PositionToStyleConverter : MarkupConverter
    {
        private Style active, inactive;

        protected abstract string ActiveStyleKey { get; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (active == null)
            {
                active = (Style)Application.Current.Resources[ActiveStyleKey];
                inactive = new Style(typeof(Label)) { BasedOn = active };
                inactive.Setters.Add(new Setter { Property = VisualElement.OpacityProperty, Value = 0.5 });
            }
            return Equals(value, parameter) ? active : inactive;
        }
    }

    public class PositionToTabStyleConverter : PositionToStyleConverter
    {
        protected override string ActiveStyleKey => "AddressPageTabLabel";
    }

    public class PositionToPaymentTabStyleConverter : PositionToStyleConverter
    {
        protected override string ActiveStyleKey => "DialogTitleLabel";
    }
}
