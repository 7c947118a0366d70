/*
 * Hosts a native Android CalendarView for a Forms view, creating it only when no native control
 * exists yet, so later element changes reuse the same widget.
 */
using Android.Content;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Driven.Droid.CustomRenderers
{
    public class CalenderViewRenderer : ViewRenderer
    {
        public CalenderViewRenderer(Context context) : base (context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);
            
            if(Control == null)
            {
                SetNativeControl(new Android.Widget.CalendarView(Context));
            }
            
        }
    }
}
