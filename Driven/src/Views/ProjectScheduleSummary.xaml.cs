/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from compiled XAML.
 */
using Driven.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProjectScheduleSummary : ContentView
    {
        public ProjectScheduleSummary()
        {
            // Builds the XAML-declared controls; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
