using System;
using System.Collections.Generic;

namespace DashboardModels
{
    /// <summary>
    /// One billing reference field the booker fills in. Data holds the value the user entered.
    /// </summary>
    public class BillingReference
    {
        public int Index { get; set; }
        public int Level { get; set; }
        public string Name { get; set; }
        public BillingReferenceType Type { get; set; }
        public string Data { get; set; } // data provided by user
        public string Help { get; set; }
        public int Settings { get; set; }
        public List<BillingRefListing> Listing { get; set; } // what to display in the UI (when there are a lot of options)
    }
}
