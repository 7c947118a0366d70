using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace DashboardModels
{
	/// <summary>
	/// Versions are strings, so comparing them needs parsing. As plain strings, "10.0" sorts before
	/// "9.0".
	/// </summary>
	public class VersionCheckResponse
	{
		// What is the latest version of the app
		[DataMember(Name = "v")]
		[JsonProperty(PropertyName = "v")]
		public string LatestVersion { get; set; }

		// If the app is lower than this version, then the user can not use the app
		[DataMember(Name = "mv")]
		[JsonProperty(PropertyName = "mv")]
		public string MustUpdateToVersion { get; set; }
	}
}
