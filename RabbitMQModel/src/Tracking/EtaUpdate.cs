/*
 * ETA record made of public fields only. The local and UTC times are stored side by side, and
 * nothing derives one from the other or checks that they agree.
 */
using System;
namespace RabbitMQModel.Tracking
{
    public class EtaUpdate
    {
        public string HandsetId;
        public string BookingSite;
        public int BookingId;
        public double EtaSeconds;
        public bool Due;
        /// <summary>
        /// A short, so it holds values only from -32768 to 32767.
        /// </summary>
        public short SequenceNo;
        public DateTime ETALocal;
        public DateTime ETAUtc;
        public DateTime LastUpdatedLocal;
        public DateTime LastUpdatedUtc;
    }
}
