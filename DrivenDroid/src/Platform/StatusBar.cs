using Driven.Platform;

namespace Driven.Droid.Platform
{
    /// <summary>
    /// Height of Android's status bar (the framework's status_bar_height, 24dp) in Forms units,
    /// which are dp on Android.
    /// </summary>
    public class StatusBar : IStatusBar
    {
        private const int StatusBarHeightDp = 24;

        public int GetHeight()
        {
            return StatusBarHeightDp;
        }
    }
}
