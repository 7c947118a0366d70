/*
 * Code-behind for a reusable Xamarin.Forms view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleOption : ContentView
    {
        public VehicleOption()
        {
            // Builds the XAML-declared controls; skipping this call leaves the view empty.
            InitializeComponent();
        }
    }
}
