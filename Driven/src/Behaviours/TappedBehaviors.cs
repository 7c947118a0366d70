/*
 * Adds one TapGestureRecognizer per behaviour instance to the view it is attached to and removes
 * it on detach. The two subclasses fix the view type to Image and TintedImage.
 */
using Driven.Views;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Xamarin.Forms;

namespace Driven.Behaviours
{
    /// <summary>
    /// Tap feedback: the view dims briefly when tapped. Its own gesture recognizers still run.
    /// </summary>
    public abstract class TappedFeedbackBehavior<T> : Behavior<T> where T : View
    {
        private readonly TapGestureRecognizer tap = new TapGestureRecognizer();

        protected TappedFeedbackBehavior()
        {
            tap.Tapped += async (sender, e) =>
            {
                // sender is the view the recognizer is attached to.
                var view = (View)sender;
                // Fades to 40% opacity over 75 ms and then back to full over 75 ms, about 150 ms
                // in all.
                await view.FadeTo(0.4, 75);
                await view.FadeTo(1, 75);
            };
        }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.GestureRecognizers.Add(tap);
        }

        protected override void OnDetachingFrom(T bindable)
        {
            bindable.GestureRecognizers.Remove(tap);
            base.OnDetachingFrom(bindable);
        }
    }

    public class ImageTappedBehavior : TappedFeedbackBehavior<Image>
    {
    }

    public class TintImageTappedBehavior : TappedFeedbackBehavior<TintedImage>
    {
    }
}
