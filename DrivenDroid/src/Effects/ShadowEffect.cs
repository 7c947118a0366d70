/*
 * Gives the attached view's container a gray background; detaching does nothing, so the gray
 * stays.
 */
using Android.Graphics;
using Xamarin.Forms.Platform.Android;

namespace Driven.Droid.Effects
{
    public class ShadowEffect: PlatformEffect
    {
        protected override void OnAttached()
        {
            if (Container != null)
                Container.SetBackgroundColor(Color.Gray);
        }

        protected override void OnDetached()
        {
        }
    }
}
