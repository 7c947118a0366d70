/*
 * Holds a postal address as a list of free-form lines plus city, state, postcode, country and an
 * optional map Location. It also carries flags for nickname use and well-known places. An
 * AddressSave can be cast into it, and Waypoint reads its Description and lines to build display
 * text.
 */
using System.Collections.Generic;

namespace DashboardModels
{
    public class Address
    {
        public int Id { get; set; }
        public string CompanyName { get; set; }
        public string Nickname { get; set; }
        public bool CompanyNameIsNickname { get; set; }
        public List<string> AddressList { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostOrZip { get; set; }
        public int CountryId { get; set; }
        public string Country { get; set; }
        public string SpecialInstructions { get; set; }
        public Location Location { get; set; }
        public bool IsWellKnownAddress { get; set; }

        /// <summary>
        /// Returns the first address line, so AddressList must be non-null and hold at least one
        /// entry, or the indexer throws.
        /// </summary>
        public string Description
        {
            get
            {
                return AddressList[0];
            }
        }

        /// <summary>
        /// Copies every field the two classes share, and a null source gives null. The list and
        /// Location are the same instances as in the source, and Type and the two SaveAddressAs
        /// flags are dropped.
        /// </summary>
        public static explicit operator Address(AddressSave v)
        {
            if (v == null) { return null; }
            return new Address()
            {
                AddressList = v.AddressList,
                City = v.City,
                CompanyName = v.CompanyName,
                CompanyNameIsNickname = v.CompanyNameIsNickname,
                Country = v.Country,
                CountryId = v.CountryId,
                Id = v.Id,
                IsWellKnownAddress = v.IsWellKnownAddress,
                Location = v.Location,
                Nickname = v.Nickname,
                PostOrZip = v.PostOrZip,
                SpecialInstructions = v.SpecialInstructions,
                State = v.State
            };
        }
    }
}
