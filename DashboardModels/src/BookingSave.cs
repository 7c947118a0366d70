/*
 * Carries everything needed to save a booking, as public fields. These include waypoints in
 * WaypointSave form, the chosen vehicle with its priced amounts, booker and passengers, incident
 * and reservation ids, and cancellation state. They also include six levels of billing data with
 * ids, a voucher, payment option and pricing.
 */
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    public class BookingSave
    {
        public System.Guid Guid; // allows tracking once save has passed pricing test

        /// <summary>
        /// Built from Waypoint by explicit cast, which leaves out private flight and linked
        /// passenger data.
        /// </summary>
        public List<WaypointSave> Waypoints;
        public string SpecialInstruction;

        public string RouteChosen;
        public string VehicleName;
        public string PricingToken;
        public int VehicleModelId;
        public int VehicleClassId;
        public int VehicleCurrencyId;
        public int VehicleLocationId;
        public int VehicleXRID1;
        public int VehicleXRID2;
        /// <summary>
        /// The journey, tax and total amounts are decimal, so money values keep exact base-10
        /// digits.
        /// </summary>
        public decimal VehicleJourneyAmount;
        public decimal VehicleTaxAmount;
        public decimal VehicleTotalAmount;

        public int SupplierToAllocateToID;

        public string ClientRefNoCd;
        public int ClientContactId; // contact id of the booker
        public bool VIP;
        public bool Cash;

        public List<BookingPassenger> Passengers;
        public string Nameboard;

        public int PTNotificationIncidentId;
        public int PTBookingIncidentId;

        public int ReservationId;
        public int ReservationCostId;

        public bool Cancelled;
        public bool CancellationMayIncurACharge;

        /// <summary>
        /// Holds one text value and one id for each of levels 1 to 6.
        /// </summary>
        public string L1CPData;
        public string L2CPData;
        public string L3CPData;
        public string L4CPData;
        public string L5CPData;
        public string L6CPData;
        public int L1CPDataId;
        public int L2CPDataId;
        public int L3CPDataId;
        public int L4CPDataId;
        public int L5CPDataId;
        public int L6CPDataId;

        public string VoucherCode;

        public bool BillingReferencesLater;

        public PaymentOptionLookup ClientContactPaymentOption;

        public PricingReference PricingReference;
        public PricingDetail PricingDetail;

        public DateTime Created;
        public DateTime BookedFor; // when the booking was submitted for

        public int IsPersonal;
    }
}
