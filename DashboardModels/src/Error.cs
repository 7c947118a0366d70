/*
 * Wraps an error message; the only constructor requires the text.
 */
namespace DashboardModels
{
    public class Error
    {
        public string Message { get; set; }

        public Error(string e)
        {
            Message = e;
        }
    }
}
