// Stand-in for the Plugin.DeviceInfo package: what the app reports about itself and the device it runs on.
using System;
using System.Reflection;
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform
    {
        Unknown,
        Android,
        iOS
    }
}

namespace Plugin.DeviceInfo
{
    public static class CrossDeviceInfo
    {
        public static DeviceInfoImplementation Current { get; } = new DeviceInfoImplementation();
    }

    public class DeviceInfoImplementation
    {
        // The version of the program that was started, "1.0.0" when there is none; settable by a host or test.
        public string AppVersion { get; set; } = Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "1.0.0";

        public Platform Platform => Platform.Android;

        public string Version => Environment.OSVersion.Version.ToString();

        public string Model => Environment.MachineName;

        public string GenerateAppId()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
