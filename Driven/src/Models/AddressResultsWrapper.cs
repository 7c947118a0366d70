using System.Collections.Generic;
using DashboardModels;

namespace Driven.Models
{
    /// <summary>
    /// Success false with no Results means the address book could not be fetched.
    /// </summary>
    public class AddressResultsWrapper
    {
        public bool Success { get; set; }
        public List<AddressBookEntry> Results { get; set; }
    }
}
