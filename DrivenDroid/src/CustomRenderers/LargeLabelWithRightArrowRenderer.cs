/*
 * Gives labels a 35 by 25 pixel padding and the roundedentrylargerightarrow drawable as
 * background, applied whenever a native control exists after an element change.
 */
using Driven.Controls;
using Driven.Models;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Driven.Droid.CustomRenderers
{
    public class LargeLabelWithRightArrowRenderer : LabelRenderer
    {
        public LargeLabelWithRightArrowRenderer(Android.Content.Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                Control.SetPadding(35, 25, 35, 25);
                Control.SetBackground(Context.GetDrawable(Resource.Drawable.roundedentrylargerightarrow));
            }
        }
    }
}
