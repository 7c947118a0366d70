// Stand-in for the Xamarin.Essentials package (device part): the installed app's version.
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        // The version of the program that was started, "1.0.0" when there is none; settable by a host or test.
        public static string CurrentVersion { get; set; } = Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "1.0.0";
    }
}
