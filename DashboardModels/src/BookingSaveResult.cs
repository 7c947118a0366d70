/*
 * Returns the saved booking's id, unique code and confirmation message.
 */
namespace DashboardModels
{
    public class BookingSaveResult
    {
        public int Id { get; set; }
        public string UniqueCode { get; set; }
        public BookingConfirmationMessage ConfirmationMessage { get; set; }
    }
}
