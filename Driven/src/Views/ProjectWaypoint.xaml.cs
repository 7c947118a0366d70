/*
 * Reusable Xamarin.Forms view whose layout comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProjectWaypoint : ContentView
    {
        public ProjectWaypoint()
        {
            // Without this call, the content declared in the XAML never appears.
            InitializeComponent();
        }
    }
}
