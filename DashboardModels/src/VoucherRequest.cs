using System;

namespace DashboardModels
{
    /// <summary>
    /// PaymentType defaults to 0, which is not a PaymentOptionLookup member, so an unset value
    /// falls outside 1500–1511. The int ids read 0 when they are left unset.
    /// </summary>
    public class VoucherRequest
    {
        // voucher code that client wishes to apply (unvalidated)
        public string VoucherCode { get; set; }

        // when the job is to take place
        public DateTime PickupWhen { get; set; }

        // when the job created
        public DateTime CreatedWhen { get; set; }

        // current location id
        public int LocationId { get; set; }

        // job value where applicable
        public decimal Value { get; set; }

        // candidate payment option
        public PaymentOptionLookup PaymentType { get; set; }

        // candidate payer (for accounts)
        public int PayerId { get; set; } 

        // id of existing booking (if modifying existing booking)
        public int ExistingBookingId { get; set; } 
        
        // the currently preferred vehicle class
        public int VehicleClassId { get; set; }

        // whether to include tax in the output
        public bool Tax { get; set; } 
    }
}
