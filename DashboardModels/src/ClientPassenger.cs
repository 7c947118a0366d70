/*
 * Holds a client contact's name, contact numbers, cards and default billing data, and is often
 * used to stand for a passenger. It keeps a 64-bit hash of its identifying fields, computed on
 * first read and then cached.
 */
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    /// <summary>
    /// Lightweight object that represents a client contact. Often used to represent passengers (more appropriate name).
    /// </summary>
    public class ClientPassenger
    {
        /// <summary>
        /// Zero means not yet computed, so a hash that really came out as zero would be recomputed
        /// on every read.
        /// </summary>
        private ulong hashcode;

        public ulong Hashcode
        {
            get
            {   
                // The cached value is not refreshed when the name, phone, email or id change after
                // the first read.
                if (hashcode == 0)
                    hashcode = CalculateHash();

                return hashcode;
            }
        }

        public string HashString
        {
            get
            {
                // Reads the field, not Hashcode, so this stays empty until Hashcode has been read
                // once.
                return hashcode != 0 ? hashcode.ToString() : String.Empty;
            }
        }

        public int ClientContactId { get; set; }
        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string MobileNumber { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public List<CardDetails> Cards { get; set; } 
        public int CreditApprovedLookUpId { get; set; }
        public string ClientInternalReference { get; set; } // can be relevant for personal sharing.
        public List<DefaultData> DefaultBillingReferenceData { get; set; }

        // consumer specific 
        public string FirstInitialFullName
        {
            // Throws if FirstName is null or empty; for "Ann" and "Lee" it gives "A Lee".
            get { return FirstName.Substring(0, 1) + " " + SecondName; }
        }
        public string FullName
        {
            // A null name part counts as empty, so FirstName "Ann" with a null SecondName gives
            // "Ann " with a trailing space.
            get { return String.Join(" ", FirstName, SecondName); }
        }

        // HashCode against all properties
        private ulong CalculateHash()
        {
            // Fields are joined with no separator, so FirstName "ab" with SecondName "c" hashes
            // the same as "a" with "bc".
            string data = String.Join("", FirstName, SecondName, MobileNumber, PhoneNumber, Email, ClientContactId.ToString());

            unchecked // Overflow is fine, just wrap
            {
                // http://stackoverflow.com/questions/263400/what-is-the-best-algorithm-for-overriding-gethashcode
                ulong hash = 3074457345618258791ul;
                for (int i = 0; i < data.Length; i++)
                {
                    // Each character's code is added and the sum is multiplied by a large odd
                    // constant, wrapping modulo 2^64.
                    hash += data[i];
                    hash *= 3074457345618258799ul;
                }

                return hash;
            }            
        }

    }
}
