/*
 * Gives entries a padded, rounded background, but only when the entry's binding context is a
 * BillingRefDisplayModel; other entries keep the default look.
 */
using Driven.Controls;
using Driven.Models;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Driven.Droid.CustomRenderers
{
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer(Android.Content.Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            // A null new element skips this check, so on detach the styling still runs if Control
            // exists.
            if(e.NewElement != null && e.NewElement.BindingContext.GetType() != typeof(BillingRefDisplayModel))
            {
                return;
            }
            if (Control != null)
            {
                Control.SetPadding(35, 25, 35, 25);
                Control.SetBackground(Context.GetDrawable(Resource.Drawable.roundedentry));
            }
        }
    }
}
