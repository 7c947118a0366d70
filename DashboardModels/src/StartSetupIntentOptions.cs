/*
 * Options for starting a card setup intent, with a test flag.
 */
namespace DashboardModels
{
    public class StartSetupIntentOptions
    {
        public bool Test { get; set; }
    }
}
