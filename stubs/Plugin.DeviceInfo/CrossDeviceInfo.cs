// Stand-in for the Plugin.DeviceInfo package: what the app reports about itself and the device it runs on.
using System;
using Android.App;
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
        // The installed app's version, as its package says.
        public string AppVersion => Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;

        public Platform Platform => Platform.Android;

        public string Version => Environment.OSVersion.Version.ToString();

        public string Model => Environment.MachineName;

        public string GenerateAppId()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
