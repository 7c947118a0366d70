/*
 * Popup page code-behind that, on each appearance, notifies its VehicleSelectionPageModel binding
 * context and then hands it this page.
 */
using Xamarin;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

using Driven.PageModels;

namespace Driven.Pages
{
    public partial class VehicleSelectionPage : PopupPage
    {
        public VehicleSelectionPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The binding context must already be a VehicleSelectionPageModel, since the hard cast
            // fails otherwise.
            var vm = (VehicleSelectionPageModel)BindingContext;
            vm.IsAppearing();
            vm.SetPage(this);
        }
    }
}
