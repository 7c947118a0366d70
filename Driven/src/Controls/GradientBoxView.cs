using Xamarin.Forms;

namespace Driven.Controls
{
    /// <summary>
    /// Box painted by its platform renderer with a vertical gradient from StartColour (top) to
    /// EndColour (bottom).
    /// </summary>
    public class GradientBoxView : View
    {
        public static readonly BindableProperty StartColourProperty =
            BindableProperty.Create(nameof(StartColour), typeof(Color), typeof(GradientBoxView), Color.White);

        public static readonly BindableProperty EndColourProperty =
            BindableProperty.Create(nameof(EndColour), typeof(Color), typeof(GradientBoxView), Color.White);

        public Color StartColour
        {
            get => (Color)GetValue(StartColourProperty);
            set => SetValue(StartColourProperty, value);
        }

        public Color EndColour
        {
            get => (Color)GetValue(EndColourProperty);
            set => SetValue(EndColourProperty, value);
        }
    }
}
