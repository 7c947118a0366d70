/*
 * Describes an airport with its codes, terminals, default location and meeting point, plus the
 * terminal chosen for a booking.
 */
using System.Collections.Generic;

namespace DashboardModels
{
    public class Airport
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string IATA { get; set; }
        public string LocationName { get; set; } // e.g. Melbourne
        public List<Terminal> Terminals { get; set; }
        public Location DefaultLocation { get; set; }
        public int DefaultMeetingPointId { get; set; }
        public string CountryIso { get; set; }
        public int CountryId { get; set; }
        /// <summary>
        /// When non-empty, Waypoint appends this after FullName as " Terminal " plus the value.
        /// </summary>
        public string SelectedTerminal { get; set; }
    }
}
