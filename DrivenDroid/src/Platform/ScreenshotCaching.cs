using Android.Views;
using Driven.Platform;

namespace Driven.Droid.Platform
{
    /// <summary>
    /// Keeps the activity's screen out of screenshots and the recent-apps thumbnail with
    /// FLAG_SECURE while disabled.
    /// </summary>
    public class ScreenshotCaching : IScreenshotCaching
    {
        public void Disable()
        {
            MainActivity.Instance?.Window.AddFlags(WindowManagerFlags.Secure);
        }

        public void Enable()
        {
            MainActivity.Instance?.Window.ClearFlags(WindowManagerFlags.Secure);
        }
    }
}
