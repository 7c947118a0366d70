/*
 * Code-behind for a Xamarin.Forms content page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProjectsScheduleView : ContentPage
    {
        public ProjectsScheduleView()
        {
            // Builds the controls declared in the XAML, so any code using them must come after
            // this call.
            InitializeComponent();
        }
    }
}
