/*
 * Subclasses the Forms ListView renderer with only the context constructor, adding no behaviour of
 * its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Widget;

namespace Driven.Droid.CustomRenderers
{
    public class ListViewRenderer : Xamarin.Forms.Platform.Android.ListViewRenderer
    {
        public ListViewRenderer(Android.Content.Context context) : base(context)
        { }

    }
}
