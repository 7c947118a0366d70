namespace DashboardModels.Registration
{
    /// <summary>
    /// The answer to each registration step; ErrorInfo 9 or 10 means the e-mail is already registered.
    /// </summary>
    public class Response
    {
        public bool Success { get; set; }
        public string Guid { get; set; }
        public string Message { get; set; }
        public int ErrorInfo { get; set; }
    }
}
