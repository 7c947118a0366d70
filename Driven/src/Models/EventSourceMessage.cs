namespace Driven.Models
{
    /// <summary>
    /// The data of one server-sent event.
    /// </summary>
    public class EventSourceMessage
    {
        public string Message { get; set; }
    }
}
