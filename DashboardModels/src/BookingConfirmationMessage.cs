/*
 * Pairs a confirmation message with a flag saying whether to display it.
 */
namespace DashboardModels
{
    public class BookingConfirmationMessage
    {
        public bool DisplayMessage { get; set; }
        public string Message { get; set; }
    }
}
