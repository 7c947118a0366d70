/*
 * Reports the result of a login: success, lockout, session guid, and the guest and project access
 * flags.
 */
namespace DashboardModels
{
    public class LoginResult
    {
        public bool Success { get; set; }
        public bool LockedOut { get; set; }
        public string SessionGuid { get; set; }
        public int Pin { get; set; } // only used in scheduler mobile app
        public bool IsGuest { get; set; }
        public bool CanSeeProjects { get; set; }
    }
}
