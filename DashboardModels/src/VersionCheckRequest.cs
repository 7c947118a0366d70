using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DashboardModels
{
	/// <summary>
	/// The wire names are "v" and "dt". Renaming the properties keeps the format, but changing
	/// these names breaks it.
	/// </summary>
	public class VersionCheckRequest
	{
		// The current version of the app installed on the device
		[DataMember(Name = "v")]
		[JsonProperty(PropertyName = "v")]
		public string Version { get; set; }

        // The device type.
        [DataMember(Name = "dt")]
        [JsonProperty(PropertyName = "dt")]
        public DeviceType DeviceType { get; set; }
	}
}
