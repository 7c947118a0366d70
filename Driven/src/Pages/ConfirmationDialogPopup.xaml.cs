/*
 * Shows a popup page that, on each appearance, notifies its confirmation dialog model and then
 * gives it a reference to the page.
 */
using Driven.Controls;
using Driven.PageModels;
using Driven.Views;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmationDialogPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ConfirmationDialogPopup()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // BindingContext must be set to a ConfirmationDialogPopupModel before the page
            // appears; another type makes this cast throw, and null makes the next call throw.
            var model = (ConfirmationDialogPopupModel)BindingContext;
            model.IsAppearing();
            model.SetPage(this);
        }
    }
}
