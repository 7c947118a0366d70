/*
 * The driver assigned to a booking, with name, phone, call and licence numbers.
 */
namespace DashboardModels
{
    public class Driver
    {
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string ChauffeurCallNumber { get; set; }
        public string LicenseNumber { get; set; }
    }
}
