/*
 * Describes a passenger on a booking: contact details, nameboard, a lead flag, and ids linking it
 * to a client contact, reservation and roadshow. A ClientPassenger can be cast into it.
 */
namespace DashboardModels
{
    public class BookingPassenger
    {
        public string FirstName { get; set; }
        public string SecondName { get; set; }
        public string PhoneNumber { get; set; }
        public string MobileNumber { get; set; }
        public string Email { get; set; }
        public string SpecialInstruction { get; set; }
        public string Nameboard { get; set; }
        public int ClientContactId { get; set; }
        public int ReservationPassengerId { get; set; }

        public int RoadShowPassengerId { get; set; }
        public bool IsLead { get; set; }
        public bool CCConfirmationToPassenger { get; set; }

        /// <summary>
        /// Copies only the contact fields. SpecialInstruction becomes "" rather than null, the ids
        /// other than ClientContactId stay 0, and IsLead stays false. A null source throws, since
        /// its members are read without a check.
        /// </summary>
        public static explicit operator BookingPassenger(ClientPassenger v)
        {
            return new BookingPassenger()
            {
                ClientContactId = v.ClientContactId,
                Email = v.Email,
                FirstName = v.FirstName,
                SecondName = v.SecondName,
                PhoneNumber = v.PhoneNumber,
                MobileNumber = v.MobileNumber,
                SpecialInstruction = ""
            };
        }
    }
}
