/*
 * A compact position fix; Newtonsoft.Json reads and writes the properties under the short names
 * "ln", "lt" and "DTU".
 */
using System;
using Newtonsoft.Json;
namespace DashboardModels
{
    public class CutdownLocation
    {
        [JsonProperty("ln")]
        public double Longitude { get; set; }
        [JsonProperty("lt")]
        public double Latitude { get; set; }
        [JsonProperty("DTU")]
        public DateTime DateTimeUtc { get; set; }
    }
}
