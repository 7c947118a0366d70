/*
 * Request messages sharing one base class whose Type string is the only common member. Each of the
 * four derived classes adds its own payload field.
 */
using System;
namespace RabbitMQModel.Tracking
{
    public class DispatchMapClientRequestGeneric
    {
        /// <summary>
        /// A free string with no check that it agrees with the derived class it sits on.
        /// </summary>
        public string Type { get; set; }
    }

    public class DispatchMapClientRequestCall : DispatchMapClientRequestGeneric
    {
        public string FromExtension { get; set; }
        /// <summary>
        /// An int, so 0 when the value is absent.
        /// </summary>
        public int DriverId { get; set; }
    }

    public class DispatchMapClientRequestBooking : DispatchMapClientRequestGeneric
    {
        /// <summary>
        /// A string here, whereas Booking.Id is an int.
        /// </summary>
        public string BookingID { get; set; }
    }

    public class DispatchMapClientRequestTracking : DispatchMapClientRequestGeneric
    {
        public string UniqueCode { get; set; }
    }

    public class DispatchMapClientRequestAuth : DispatchMapClientRequestGeneric
    {
        public string PassCode { get; set; }
    }
}
