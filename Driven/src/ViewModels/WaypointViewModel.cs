/*
 * Bindable wrapper around one waypoint model that turns its mode and data into display strings for
 * a route entry. Description and FullDescription have no backing state and are computed on each
 * read from the mode and the waypoint. For that reason the Mode and Waypoint setters also raise
 * notifications for both derived strings. PlaceholderText depends on Mode and SequenceNumber, and
 * sequence 1 is treated as the pickup slot.
 */
using DashboardModels;
using Driven.Models;
using Driven.ResX;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WaypointModel = DashboardModels.Waypoint;
namespace Driven.ViewModels
{
    public class WaypointViewModel : INotifyPropertyChanged
    {
        private int sequenceNumber;

        public int SequenceNumber
        {
            get => sequenceNumber;
            set
            {
                sequenceNumber = value;
                RaisePropertyChanged();
            }
        }

        public int MaxSequenceNumber { get; set; }

        private WaypointMode mode;

        public WaypointMode Mode
        {
            get => mode;
            set
            {
                mode = value;
                RaisePropertyChanged();
                // Both derived strings switch on the mode, so listeners must re-read them whenever
                // it changes.
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(FullDescription));
            }
        }

        private WaypointModel waypoint;
        public WaypointModel Waypoint
        {
            get => waypoint;
            set
            {
                waypoint = value;
                RaisePropertyChanged();
                // Mode is announced again even though its value is unchanged here, together with
                // the two strings that read the waypoint.
                RaisePropertyChanged(nameof(Mode));
                RaisePropertyChanged(nameof(Description));
                RaisePropertyChanged(nameof(FullDescription));
            }
        }

        private bool isIntermediate;

        public bool IsIntermediate
        {
            get => isIntermediate;
            set
            {
                isIntermediate = value;
                RaisePropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Description
        {
            get
            {
                Service.Logger.Add("Description getter called", Models.LogLevel.Debug);
                return GetDescriptionText();

            }
        }

        public string FullDescription
        {
            get
            {
                return GetFullDescriptionText();
            }
        }

        public string PlaceholderText
        {
            get
            {
                // Only sequence 1 gets the pickup placeholder, so in Address mode a sequence of 2
                // or 3 gets the drop-off text.
                if (Mode == WaypointMode.Address)
                {
                    if (SequenceNumber == 1)
                    {
                        return AppResources.WaypointPickupLocationPlaceholder;
                    }
                    else
                    {
                        return AppResources.WaypointDropoffLocationPlaceholder;
                    }
                }
                else if (Mode == WaypointMode.CurrentLocation)
                {
                    return AppResources.WaypointCurrentLocationPlaceholder;
                }
                else
                {
                    // Every mode other than Address and CurrentLocation has no placeholder.
                    return string.Empty;
                }
            }
        }

        private string GetDescriptionText()
        {
            // Switches on the backing field, which holds the same value as Mode.
            switch (this.mode)
            {
                case WaypointMode.CurrentLocation:
                    return AppResources.WaypointCurrentLocationPlaceholder;
                case WaypointMode.Address:
                    // A null waypoint gives an empty string. Otherwise the nickname is used first,
                    // then the company name, then the address description, and an empty nickname
                    // or company name counts as missing. For example, an empty nickname with a
                    // company set returns the company.
                    return this.Waypoint == null ? string.Empty :
                        !string.IsNullOrEmpty(this.waypoint.Address?.Nickname) ? this.waypoint.Address.Nickname :
                        !string.IsNullOrEmpty(this.waypoint.Address?.CompanyName) ? this.waypoint.Address?.CompanyName :
                            this.waypoint.Address?.Description;
                // These modes read the waypoint without a null check, so Waypoint must be set
                // before any of them is selected.
                case WaypointMode.AirportNoFlightDetails:
                    return this.waypoint.NewDescription;
                case WaypointMode.Flight:
                    return this.waypoint.NewDescription;
                case WaypointMode.PrivateFlight:
                    return this.waypoint.NewDescription;
                case WaypointMode.Text:
                    return this.waypoint.Description;
            }
            // Any mode not listed above yields an empty description.
            return string.Empty;
        }

        private string GetFullDescriptionText()
        {
            switch (this.mode)
            {
                case WaypointMode.CurrentLocation:
                    // Shows the address parts joined by JoinAndTrim with a comma separator, or an
                    // empty string when there is no waypoint or address.
                    return this.waypoint?.Address == null ? string.Empty : this.waypoint.Address.AddressList.JoinAndTrim(", ");
                case WaypointMode.Address:
                    // Without a waypoint, Address mode shows the placeholder text instead of a
                    // blank line.
                    return this.Waypoint == null ? this.PlaceholderText : this.waypoint.NewFullDescriptionCompact;
                case WaypointMode.AirportNoFlightDetails:
                    return this.waypoint.Airport.LocationName;
                case WaypointMode.Flight:
                    // A pickup shows the arrival side of the flight, and a drop-off shows the
                    // departure side.
                    return this.waypoint.IsPickup ? this.waypoint.Flight.ArrivalCity : this.waypoint.Flight.DepartureCity;
                case WaypointMode.PrivateFlight:
                    return this.waypoint.IsPickup ? this.waypoint.PrivateFlight.ArrivalAirportName : this.waypoint.PrivateFlight.DepartureAirportName;
            }

            // Text mode and any unlisted mode end here, and PlaceholderText returns an empty
            // string for them because only Address and CurrentLocation have placeholders.
            return this.PlaceholderText;

        }
        public WaypointViewModel() { }
        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters can call this without
        /// an argument. With no subscribers the handler is null and nothing is raised.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
