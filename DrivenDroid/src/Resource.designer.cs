namespace Driven.Droid
{
    /// <summary>
    /// Ids of the app's resources under Resources/, as the Android build assigns them.
    /// </summary>
    public partial class Resource
    {
        public partial class Drawable
        {
            // Resources/drawable/roundedentry.xml
            public const int roundedentry = 0x7f020000;

            // Resources/drawable/roundedentrylargerightarrow.xml
            public const int roundedentrylargerightarrow = 0x7f020001;
        }
    }
}
