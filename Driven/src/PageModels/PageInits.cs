using System;
using DashboardModels;
using Driven.Models;
using Driven.ViewModels;

namespace Driven.PageModels
{
    /// <summary>
    /// Start data for the address popup. Sequence number 1 is the pickup.
    /// </summary>
    public class AddressPageInit
    {
        public int SequenceNumber { get; set; }
        public FullClientProfile ClientProfile { get; set; }
    }

    /// <summary>
    /// Start data for editing a stop. PassengerClientId is 0 when booking for oneself.
    /// </summary>
    public class EditAddressInit
    {
        public WaypointViewModel Waypoint { get; set; }
        public DateTime PickupDateTime { get; set; }
        public int PassengerClientId { get; set; }
        public bool IsLoggedIn { get; set; }
    }

    public class BookingConfirmationInit
    {
        public int BookingNumber { get; set; }
        public bool CanTrack { get; set; }
        public string UniqueCode { get; set; }
        public BookingSave Booking { get; set; }
        public string OnwardNote { get; set; }
    }

    /// <summary>
    /// CardSlot 0 is the business card, 1 the personal card; PassengerId 0 means the booker's own.
    /// </summary>
    public class AddCardPageInit
    {
        public int CardSlot { get; set; }
        public int PassengerId { get; set; }
        public int ClientContactId { get; set; }
    }

    /// <summary>
    /// The booking whose billing references are filled in, and the passenger whose defaults apply.
    /// </summary>
    public class BillingRefsInit
    {
        public BookingSave Booking { get; set; }
        public ClientPassenger PassengerData { get; set; }
    }

    public class FlightSearchInit
    {
        public int SequenceNumber { get; }
        public bool CanSkip { get; }
        public DateTime Date { get; }

        public FlightSearchInit(int sequenceNumber, bool canSkip, DateTime date)
        {
            SequenceNumber = sequenceNumber;
            CanSkip = canSkip;
            Date = date;
        }
    }
}
