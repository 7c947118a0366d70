// Stand-in for the Xamarin.Essentials package (device part): the installed app's version, as its package says.
using Android.App;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        public static string CurrentVersion => Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
    }
}
