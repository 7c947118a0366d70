/*
 * Holds the signed-in client's account, identity, billing-reference rules, saved cards and payment
 * flags. FullName and AccountIsFrozen are computed from the stored fields on every read.
 */
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    public class ClientProfile
    {

        public bool IsConsumer { get; set; }
        // Are account users permitted to create Bill Reference data that does not already exist
        public bool AllowBillRefsLater { get; set; }
        public List<BillingReference> BillingReferences { get; set; }
        public bool DisAllowPersonalNoVATBookings { get; set; }

        public int CreditApprovedLookupId { get; set; }

        public int OverrideClientContactGroupingId { get; set; }
        public int ClientId { get; set; }                 
        public int ClientContactId { get; set; }                  
        public string AccountNumber { get; set; }                 
        public string Pin { get; set; }                           
        public string InternalRef { get; set; }                   
        public string FirstName { get; set; }                     
        public string SecondName { get; set; }                    
        public string Email { get; set; }                         
        public string CompanyName { get; set; } 

        public string FullName
        {
            get
            {
                // A null name part formats as empty, so a missing SecondName leaves a trailing
                // space.
                return String.Format("{0} {1}", FirstName, SecondName);
            }
        }

        public bool AccountIsFrozen
        {
            get
            {
                // Two lookup values count as frozen: 0, which is also the default for an unset
                // field, and 1105.
                return this.CreditApprovedLookupId == 0 || this.CreditApprovedLookupId == 1105;
            }
        }

        public List<CardDetails> Cards { get; set; }

        public bool CarbonCopyPaxByDefault { get; set; }

        public bool UntrustedClient { get; set; }

        public bool UseStripeSetupIntentAPI { get; set; }
    }
}
