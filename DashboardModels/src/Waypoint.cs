/*
 * Describes one stop of a booking: its place, given as an Address, Airport, Flight, PrivateFlight
 * or TrainStation, plus time, hold-off, pickup flag and linked passengers. Three read-only
 * properties turn the place into display text by checking the place objects in a fixed order. An
 * airport without a flight comes first, then a flight, then an address or private flight.
 * TrainStation and Description play no part, and with none set the properties return "".
 * WaypointSave casts to and from this class for saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DashboardModels
{
    public class Waypoint
    {
        public int SequenceNo { get; set; }
        public Location Location { get; set; }
        public DateTime Time { get; set; }
        public int HoldOffMinutes { get; set; }
        public bool IsAsap { get; set; }
        public string Description { get; set; }
        public WaypointType Type { get; set; }
        public Address Address { get; set; }
        public Flight Flight { get; set; }
        public PrivateFlight PrivateFlight { get; set; }
        public TrainStation TrainStation { get; set; }
        public string PickupInstruction { get; set; }
        public bool IsPickup { get; set; }
        public Airport Airport { get; set; }
        public List<BookingPassenger> LinkedPassengers { get; set; }

        /// <summary>
        /// Returns null when LinkedPassengers is null. Otherwise it joins each passenger's trimmed
        /// first and second name with ", ", e.g. "Ann Lee, Bo".
        /// </summary>
        public string LinkedPassengersDescription
        {
            get { return LinkedPassengers == null ? null : string.Join(", ", LinkedPassengers.Select(p => (p.FirstName + " " + p.SecondName).Trim())); }
        }
        public int ReservationTransferId { get; set; }

        /// <summary>
        /// Short label. Example: a Flight with CarrierCode "BA", FlightNumber "1040" and IsPickup
        /// true gives "BA1040 x " followed by ArrivalAirport. With IsPickup false, DepartureAirport
        /// is used instead.
        /// </summary>
        public string NewDescription
        {
            get
            {
                // The airport branch applies only when there is no Flight; when both are set, the
                // flight text wins.
                if (this.Airport != null && this.Flight == null)
                {
                    // Example: FullName "Central Airport" with SelectedTerminal "5" gives "Central
                    // Airport Terminal 5", and an empty terminal gives just the full name.
                    if (string.IsNullOrEmpty(this.Airport.SelectedTerminal))
                    {
                        return Airport.FullName;
                    }
                    else
                    {
                        return Airport.FullName + " Terminal " + this.Airport.SelectedTerminal;
                    }
                }
                else if (this.Flight != null)
                {
                    if (this.IsPickup)
                    {
                        return this.Flight.CarrierCode + this.Flight.FlightNumber + " x " + this.Flight.ArrivalAirport;
                    }
                    return this.Flight.CarrierCode + this.Flight.FlightNumber + " x " + this.Flight.DepartureAirport;
                }
                else if (this.Address != null)
                {
                    // Uses only the first address line, so AddressList must hold at least one
                    // entry.
                    return this.Address.Description;
                }
                else if (this.PrivateFlight != null)
                {
                    // Placeholder used when no tail number is known, e.g. "Jet TBC x " followed by
                    // ArrivalAirportName on a pickup.
                    string tail = "TBC";
                    if (!string.IsNullOrEmpty(this.PrivateFlight.TailNumber))
                    {
                        tail = this.PrivateFlight.TailNumber;
                    }
                    if (this.IsPickup)
                    {
                        return "Jet " + tail + " x " + this.PrivateFlight.ArrivalAirportName;
                    }
                    return "Jet " + tail + " x " + this.PrivateFlight.DepartureAirportName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Longer label. It checks PrivateFlight before Address, the reverse of NewDescription, and
        /// its flight branch uses ArrivalAirport for both pickup and drop-off.
        /// </summary>
        public string NewFullDescription
        {
            get
            {
                if (this.Airport != null && this.Flight == null)
                {
                    if (string.IsNullOrEmpty(this.Airport.SelectedTerminal))
                    {
                        return Airport.FullName;
                    }
                    else
                    {
                        return Airport.FullName + " Terminal " + this.Airport.SelectedTerminal;
                    }
                }
                else if (this.Flight != null)
                {
                    return this.Flight.CarrierCode + this.Flight.FlightNumber + " x " + this.Flight.ArrivalAirport;
                }
                else if (this.PrivateFlight != null)
                {
                    string tail = "TBC";
                    if (!string.IsNullOrEmpty(this.PrivateFlight.TailNumber))
                    {
                        tail = this.PrivateFlight.TailNumber;
                    }
                    if (this.IsPickup)
                    {
                        return "Jet " + tail + " x " + this.PrivateFlight.ArrivalAirportName;
                    }
                    return "Jet " + tail + " x " + this.PrivateFlight.DepartureAirportName;
                }
                else if (this.Address != null)
                {
                    // Joins the non-empty address lines with Environment.NewLine, then appends
                    // State, a newline and PostOrZip.
                    return this.Address.AddressList.JoinAndTrim(Environment.NewLine) + this.Address.State + Environment.NewLine + this.Address.PostOrZip;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Single-line variant of NewFullDescription; only the address branch differs.
        /// </summary>
        public string NewFullDescriptionCompact
        {
            get
            {
                if (this.Airport != null && this.Flight == null)
                {
                    if (string.IsNullOrEmpty(this.Airport.SelectedTerminal))
                    {
                        return Airport.FullName;
                    }
                    else
                    {
                        return Airport.FullName + " Terminal " + this.Airport.SelectedTerminal;
                    }
                }
                else if (this.Flight != null)
                {
                    return this.Flight.CarrierCode + this.Flight.FlightNumber + " x " + this.Flight.ArrivalAirport;
                }
                else if (this.PrivateFlight != null)
                {
                    string tail = "TBC";
                    if (!string.IsNullOrEmpty(this.PrivateFlight.TailNumber))
                    {
                        tail = this.PrivateFlight.TailNumber;
                    }
                    if (this.IsPickup)
                    {
                        return "Jet " + tail + " x " + this.PrivateFlight.ArrivalAirportName;
                    }
                    return "Jet " + tail + " x " + this.PrivateFlight.DepartureAirportName;
                }
                else if (this.Address != null)
                {
                    // Example: lines ["1 High St", "", "Flat 2"] with State "VIC" and PostOrZip
                    // "3000" give "1 High St, Flat 2, VIC, 3000". An empty State or PostOrZip is
                    // left out together with its separator.
                    string rtn = this.Address.AddressList.JoinAndTrim(", ");
                    if (!string.IsNullOrEmpty(this.Address.State))
                    {
                        rtn += ", " + this.Address.State;
                    }
                    if (!string.IsNullOrEmpty(this.Address.PostOrZip))
                    {
                        rtn += ", " + this.Address.PostOrZip;
                    }
                    return rtn;
                }
                return string.Empty;
            }
        }
    }
}
