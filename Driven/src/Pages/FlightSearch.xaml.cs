/*
 * Shows a popup page that, on each appearance, notifies its bound FlightSearchModel and passes
 * itself to that model.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlightSearch : PopupPage
    {
        public FlightSearch()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The cast throws unless BindingContext is a FlightSearchModel.
            var model = (PageModels.FlightSearchModel)BindingContext;
            model.IsAppearing();
            model.SetPage(this);
        }
    }
}
