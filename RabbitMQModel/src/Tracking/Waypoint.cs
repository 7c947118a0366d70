/*
 * One stop in a booking's route. Its times are nullable, so an unknown time is null.
 */
using System;

namespace RabbitMQModel.Tracking
{
    public class Waypoint
    {
        public int SequenceNo { get; set; }
        public DateTime? AtTime { get; set; }
        public DateTime? ScheduledTime { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Uses WaypointLocation, which carries only coordinates, unlike the timestamped Location.
        /// </summary>
        public WaypointLocation Location { get; set; }
        /// <summary>
        /// A plain int, with no enum in this code that gives its values meaning.
        /// </summary>
        public int TransferType { get; set; }
        public DateTime? Arrived { get; set; }
        public DateTime? Departed { get; set; }
    }
}
