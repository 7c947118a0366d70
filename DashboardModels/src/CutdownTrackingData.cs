/*
 * Wraps a CutdownLocation, serialised under the single JSON key "L".
 */
using Newtonsoft.Json;
namespace DashboardModels
{
    public class CutdownTrackingData
    {
        [JsonProperty("L")]
        public CutdownLocation Location { get; set; }
    }
}
