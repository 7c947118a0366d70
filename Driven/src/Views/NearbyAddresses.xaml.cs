/*
 * Code-behind for a content view whose whole layout comes from its compiled XAML.
 */
using Driven.Converters;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NearbyAddresses : ContentView
    {
        public NearbyAddresses()
        {
            // Builds the elements declared in the XAML; without it the view shows nothing.
            InitializeComponent();
        }
    }
}
