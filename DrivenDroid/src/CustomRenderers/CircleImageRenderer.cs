/*
 * Draws a Forms image clipped to a circle with a white ring around it. The child is drawn through
 * a circular clip, then a stroked circle of the same radius is painted over its edge. On older
 * Android versions the view switches to software rendering so the clip takes effect.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Driven.Droid.CustomRenderers
{
    public class CircleImageRenderer : ImageRenderer
    {
        public CircleImageRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement == null)
            {
                // Path clipping is not supported under hardware acceleration before API 18, so
                // those devices use a software layer; this runs only on first attach.
                if ((int)Android.OS.Build.VERSION.SdkInt < 18)
                    SetLayerType(Android.Views.LayerType.Software, null);
            }
        }

        protected override bool DrawChild(Canvas canvas, Android.Views.View child, long drawingTime)
        {
            try
            {
                // Integer maths: for a 200 by 100 view, Min gives 100, halved to 50, less half the
                // 10 stroke width, so radius is 45.
                var radius = System.Math.Min(Width, Height) / 2;
                var strokeWidth = 10;
                radius -= strokeWidth / 2;

                Path path = new Path();
                path.AddCircle(Width / 2, Height / 2, radius, Path.Direction.Ccw);
                canvas.Save();
                canvas.ClipPath(path);

                var result = base.DrawChild(canvas, child, drawingTime);
                canvas.Restore();

                path = new Path();
                path.AddCircle(Width / 2, Height / 2, radius, Path.Direction.Ccw);
                Paint paint = new Paint();
                paint.AntiAlias = true;
                paint.StrokeWidth = 5;
                paint.SetStyle(Paint.Style.Stroke);
                paint.Color = Android.Graphics.Color.White;
                canvas.DrawPath(path, paint);
                paint.Dispose();
                path.Dispose();
                return result;
            } catch (System.Exception e)
            {
                System.Console.WriteLine($"Unable to create circle image: " + e);
            }

            return base.DrawChild(canvas, child, drawingTime);
        }
    }
}
