/*
 * Carries the values one schedule row binds to and turns them into display text: the booker's
 * initials, a date range and a comma-separated location list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Driven.Models;

namespace Driven.PageModels
{
    /// <summary>
    /// One day of one project on the schedule, or the placeholder for today.
    /// </summary>
    public class ProjectScheduleDisplaySummary
    {
        public string ProjectName { get; set; }
        public string Booker { get; set; }
        public int DayCount { get; set; }
        public int DayNumber { get; set; }
        public int ProjectId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime Date { get; set; }
        public List<string> Locations { get; set; }
        public string Colour { get; set; }
        public bool IsDayOfWeekVisible { get; set; }
        public bool IsAnotherBroker { get; set; }
        public bool IsToday { get; set; }
        public bool IsPlaceholderForToday { get; set; }
        public bool IsLast { get; set; }
        public ProjectStatus Status { get; set; }

        /// <summary>
        /// Takes the first letter of each space-separated word and upper-cases it, so "ab cd ef"
        /// gives "ACE". A null or blank Booker gives an empty string.
        /// </summary>
        public string BookerInitials => string.Concat((Booker ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(w => char.ToUpper(w[0])));

        /// <summary>
        /// A range that starts and ends on the same day shows one d MMM yyyy date. Otherwise it
        /// gives "d MMM - d MMM yyyy", so the start's year is dropped even when it differs from the
        /// end's.
        /// </summary>
        public string DateRangeString => StartDate.Date == EndDate.Date ? StartDate.ToString("d MMM yyyy") : StartDate.ToString("d MMM") + " - " + EndDate.ToString("d MMM yyyy");

        /// <summary>
        /// Skips null and empty entries, so ["A", "", "B"] gives "A, B". A null list gives an empty
        /// string.
        /// </summary>
        public string LocationsString => Locations == null ? string.Empty : string.Join(", ", Locations.Where(l => !string.IsNullOrEmpty(l)));
    }
}
