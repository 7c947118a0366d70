/*
 * Declares view types for circular images and circle-shaped boxes. The classes add only a stored
 * HasShadow flag and have no drawing logic of their own.
 */
using Xamarin.Forms;

namespace Driven.Controls
{
    public class CircleImage : Image
    {
        /// <summary>
        /// Adds no members or behaviour to Image.
        /// </summary>
        public CircleImage()
        {
        }
    }
    public class CircleView : BoxView
    {
        /// <summary>
        /// Defaults to false and binds one-way, so the view never writes the flag back to a bound
        /// source.
        /// </summary>
        public static readonly BindableProperty HasShadowProperty =
            BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(CircleView), false, BindingMode.OneWay);
        public bool HasShadow
        {
            get { return (bool)GetValue(HasShadowProperty); }
            set { SetValue(HasShadowProperty, value); }
        }
    }
    public class CircleViewFullWidth : BoxView
    {
        public static readonly BindableProperty HasShadowProperty =
            BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(CircleView), false, BindingMode.OneWay);
        public bool HasShadow
        {
            get { return (bool)GetValue(HasShadowProperty); }
            set { SetValue(HasShadowProperty, value); }
        }
    }
}
