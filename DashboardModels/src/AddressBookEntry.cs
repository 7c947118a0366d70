/*
 * Wraps an Address as an address book entry and derives a two-line display from it. Title picks
 * the best single label, and Subtitle shows the address lines without repeating that label. Both
 * return an empty string when Address is null.
 */
using System.Collections.Generic;

namespace DashboardModels
{
    public class AddressBookEntry
    {
        public int AddressBookEntryId { get; set; }
        public int AddressId { get; set; }
        public int PickupPointId { get; set; }
        public Address Address { get; set; }
        public AddressBookEntryType Type { get; set; }
        public int ClientContactId { get; set; }
        public string SpecialInstructions { get; set; }
        public string Nickname { get; set; }
        public bool OverWritten { get; set; }
        public bool CanBeSavedToPersonalAddressBook { get; set; }

        /// <summary>
        /// Prefers Nickname, then CompanyName, then the first address line; for example, with no
        /// names and lines ["1 High St", "Flat 2"] the title is "1 High St".
        /// </summary>
        public string Title
        {
            get
            {
                if (this.Address == null)
                {
                    return string.Empty;
                }
                if (!string.IsNullOrEmpty(this.Address.Nickname))
                {
                    return this.Address.Nickname;
                }
                if (!string.IsNullOrEmpty(this.Address.CompanyName))
                {
                    return this.Address.CompanyName;
                }
                return this.Address.AddressList[0];
            }
        }

        public string Subtitle
        {
            get
            {
                if (this.Address == null)
                {
                    return string.Empty;
                }
                // When a name supplied the title, every address line belongs in the subtitle,
                // joined with ", " with empty lines skipped.
                if (!string.IsNullOrEmpty(this.Address.Nickname) || !string.IsNullOrEmpty(this.Address.CompanyName))
                {
                    return this.Address.AddressList.JoinAndTrim(", ");
                }
                // Works on a copy so that dropping the first line, already used as the title,
                // leaves Address.AddressList unchanged; the example above gives "Flat 2".
                List<string> list = new List<string>(this.Address.AddressList);
                list.RemoveAt(0);
                return list.JoinAndTrim(", ");
            }
        }
    }
}
