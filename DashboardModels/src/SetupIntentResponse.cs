/*
 * Carries the client secret returned when a card setup intent starts.
 */
namespace DashboardModels
{
    public class SetupIntentResponse
    {
        public string ClientSecret { get; set; }
    }
}
