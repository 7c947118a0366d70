/*
 * Status change for one booking, made of public fields.
 */
using System;

namespace RabbitMQModel.Tracking
{
    public class StatusUpdate
    {
        public string HandsetId;
        public int BookingId;
        public TrackerStatus Status;
        /// <summary>
        /// A DateTimeOffset, which keeps its offset, unlike UtcDateTime, which is a plain DateTime.
        /// </summary>
        public DateTimeOffset LocalDateTime;
        public DateTime UtcDateTime;
    }
}
