/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewBookingWaypoint : ContentView
    {
        public ViewBookingWaypoint()
        {
            // Builds the child controls declared in XAML.
            InitializeComponent();
        }
    }
}
