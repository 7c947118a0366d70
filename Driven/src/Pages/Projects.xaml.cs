using Driven.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Projects : ContentPage
    {
        public Projects()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.SetPaddingAllowForStatusBar();
            // The list of the tab showing is loaded on every appearance.
            (BindingContext as ProjectsModel)?.PositionSelectedCommand.Execute(null);
        }
    }
}
