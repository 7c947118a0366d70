namespace Driven.Models
{
    /// <summary>
    /// The session the server puts, as JSON, in the "data" claim of the auth token.
    /// </summary>
    public class Session
    {
        public string SessionGuid { get; set; }
        public bool IsGuest { get; set; }
        public bool CanSeeProjects { get; set; }
    }
}
