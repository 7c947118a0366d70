/*
 * Describes the client device: app version, identifier, operating system, push token and whether
 * push uses production.
 */
namespace DashboardModels
{
    public class ClientDeviceDetails
    {
        public string AppVersion { get; set; }
        public string UniqueIdentifier { get; set; }
        public string OSInfo { get; set; }
        public string OS { get; set; }
        public string OSVersion { get; set; }
        public string PushToken { get; set; }
        public bool ProductionPush { get; set; }
    }
}
