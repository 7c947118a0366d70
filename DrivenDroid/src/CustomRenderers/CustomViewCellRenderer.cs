/*
 * After the base renderer builds a cell view, removes the row highlight of the hosting native
 * ListView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;

namespace Driven.Droid.CustomRenderers
{
    public class CustomViewCellRenderer : ViewCellRenderer
    {
        protected override Android.Views.View GetCellCore(Cell item, Android.Views.View convertView, ViewGroup parent, Context context)
        {
            var view = base.GetCellCore(item, convertView, parent, context);

            var nativeListView = parent as Android.Widget.ListView;
            if (nativeListView != null)
            {
                // A transparent selector hides the press highlight, and a transparent cache colour
                // hint stops the list painting a solid colour behind rows while scrolling; this
                // repeats each time a cell is requested.
                nativeListView.SetSelector(Android.Resource.Color.Transparent);
                nativeListView.CacheColorHint = Android.Graphics.Color.Transparent;
            }
            return view;
        }
    }
}
