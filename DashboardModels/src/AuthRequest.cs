/*
 * Carries login credentials and the device type for an authentication call.
 */
namespace DashboardModels
{
    public class AuthRequest
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public DeviceType Device { get; set; }
    }
}
