/*
 * Summarises one booking as shown in booking lists: ids, booker, passengers, waypoints, timing,
 * driver, vehicle, pricing and payment. Flags cover cancellation, allocation, queries and
 * read-only display. FullBooking extends it with billing and access details, and BookingsWrapper
 * pages lists of it.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DashboardModels
{
    public class Booking
    {
        public int BookingId { get; set; }

        public int RoadshowId { get; set; }
        public int VehicleClassId { get; set; } // vehicle type

        public int LocationId { get; set; }
        public string LocationName { get; set; }
        public int BookerId { get; set; }

        public bool Canceled { get; set; }
        public bool CanCancel { get; set; }
        public DateTime Created { get; set; }

        public string YourReference { get; set; }

        /// <summary>
        /// A single passenger name and mobile are kept beside the full Passengers list; nothing in
        /// this class derives one from the other.
        /// </summary>
        public string PassengerName { get; set; }
        public string PassengerMobile { get; set; }
        public List<BookingPassenger> Passengers { get; set; }

        /// <summary>
        /// Each Waypoint builds its own display text through its New*Description properties.
        /// </summary>
        public List<Waypoint> Waypoints { get; set; }

        public DateTime BookedFor { get; set; }
        public string Nameboard { get; set; }
        public Driver Driver { get; set; }
        public Vehicle Vehicle { get; set; }
        public bool IsAllocated { get; set; }
        public DateTime VehicleDispatched { get; set; }

        public bool ShowDetails { get; set; } // determines whether or not details should be displayed to the client
        public bool MightHaveItinerary { get; set; }
        public bool UnderQuery { get; set; }

        public PricingReference PricingReference { get; set; }
        public PricingDetail PricingDetail { get; set; }
        public PaymentOptionLookup PaymentOption { get; set; }

        public int ReservationCostId { get; set; }
        public bool IsReadOnly { get; set; }

        // Booking or booking waypoint special instructions
        public List<string> SpecialInstructions { get; set; }
    }
}
