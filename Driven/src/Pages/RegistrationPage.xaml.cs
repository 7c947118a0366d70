/*
 * Popup page code-behind that, on each appearance, takes its binding context as a
 * RegistrationPageModel, notifies it, gives it this page and routes back presses to it.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegistrationPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        RegistrationPageModel viewModel;        

		public RegistrationPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The binding context must already be a RegistrationPageModel here, or the cast
            // throws.
            viewModel = (RegistrationPageModel)BindingContext;
            viewModel.IsAppearing();
            viewModel.SetPage(this);
        }

        protected override bool OnBackButtonPressed()
        {
            // The page model decides whether the press is handled.
            return viewModel.OnBackButtonPressed();
        }
    }
}
