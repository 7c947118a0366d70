/*
 * Paints a vertical gradient behind the children of a GradientBoxView, taking its colours from the
 * element captured when it is attached.
 */
using System.Security;
using Android.Content;
using Android.Graphics;
using Driven.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Driven.Droid.CustomRenderers
{
    public class GradientBoxViewRenderer : ViewRenderer
    {

        public GradientBoxViewRenderer(Context context) : base(context)
        {

        }

        private GradientBoxView view;

        protected override void OnElementChanged(ElementChangedEventArgs<View> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                view = e.NewElement as GradientBoxView;
            }
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            // The gradient runs from StartColour at the top to EndColour at Height; Mirror only
            // matters outside that range. The canvas is filled before base.DispatchDraw so
            // children draw over the gradient, not under it.
            LinearGradient linearGradient = new LinearGradient(0, 0, 0, Height,
                view.StartColour.ToAndroid(), view.EndColour.ToAndroid(),
                Shader.TileMode.Mirror);

            Paint paint = new Paint()
            {
                Dither = true,
            };
            paint.SetShader(linearGradient);
            canvas.DrawPaint(paint);
            base.DispatchDraw(canvas);
        }

    }
}
