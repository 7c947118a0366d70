/*
 * Returns the outcome of authentication along with the Auth and Refresh strings.
 */
namespace DashboardModels
{
    public class AuthResponse
    {
        public string Auth { get; set; }
        public string Refresh { get; set; }
        public bool Success { get; set; }
        public bool LockedOut { get; set; }
    }
}
