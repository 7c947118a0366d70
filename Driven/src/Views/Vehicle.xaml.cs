/*
 * Code-behind for a Xamarin.Forms view whose content is defined in compiled XAML markup.
 */
using Driven.Converters;
using Plugin.CrossPlatformTintedImage.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace Driven.Views
{
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Vehicle : ContentView
    {
        public Vehicle ()
        {
			// Builds the children declared in XAML; without this call the view stays empty.
			InitializeComponent();
        }
    }
}
