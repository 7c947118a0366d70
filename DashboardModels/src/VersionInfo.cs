/*
 * Latest and must-update app versions, read from camelCase JSON names.
 */
using Newtonsoft.Json;

namespace DashboardModels
{
    public class VersionInfo
    {
        [JsonProperty ("latestVersion")]
        public string LatestVersion { get; set; }
        [JsonProperty("mustUpdateVersion")]
        public string MustUpdateVersion { get; set; }

    }
}
