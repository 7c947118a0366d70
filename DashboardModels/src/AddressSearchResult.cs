/*
 * Describes one address search hit with its source, type, distance, tags and an untyped Data
 * payload.
 */
using System;
using System.Collections.Generic;

namespace DashboardModels
{
    public class AddressSearchResult
    {
        public string Name { get; set; }
        public string Detail { get; set; }
        public string Description { get; set; }
        public double Distance { get; set; }
        public AddressSearchResultSource Source { get; set; }
        public string Id { get; set; }
        public object Data { get; set; }
        public Location Location { get; set; }
        public AddressSearchResultType Type { get; set; }
        public List<string> Tags { get; set; }

        /// <summary>
        /// Falls back to Description when Detail is null or empty, so Detail wins whenever it holds
        /// text.
        /// </summary>
        public string FullOutputAddress
        {
            get { return string.IsNullOrEmpty(Detail) ? Description : Detail; }
        }
    }
}
