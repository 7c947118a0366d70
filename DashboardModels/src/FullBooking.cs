/*
 * Extends Booking with billing reference data, a Guid, unique and voucher codes, a tracking API
 * flag and access details.
 */
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    public class FullBooking : Booking
    {
        public bool BillingRefsLater { get; set; }
        public List<BillingReferenceData> BillingRefData { get; set; }

        public string Guid { get; set; } // used to confirm booking using cc/debit/ssl
        public string UniqueCode { get; set; }
        public string VoucherCode { get; set; }

        public bool UseNewTrackingAPI { get; set; }

        public BookingAccess Access { get; set; }
    }
}
