/*
 * Draws a one-pixel outline in the frame's BorderColor around the whole canvas before the frame
 * itself.
 */
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
namespace Driven.Droid.CustomRenderers
{
    public class PaymentOptionFrameRenderer : FrameRenderer
    {
        public PaymentOptionFrameRenderer(Android.Content.Context context) : base(context)
        {
        }

        public override void Draw(Canvas canvas)
        {
            using (Paint paint = new Paint())
            using (RectF rect = new RectF(0, 0, canvas.Width, canvas.Height))
            {
                paint.SetStyle(Paint.Style.Stroke);
                paint.Color = Element.BorderColor.ToAndroid();
                paint.StrokeWidth = 1;
                // Corner radii are twice CornerRadius; the base draw runs afterwards so frame
                // content paints on top of this outline.
                canvas.DrawRoundRect(rect, Element.CornerRadius * 2, Element.CornerRadius * 2, paint);
            }

            base.Draw(canvas);
        }
    }
}
