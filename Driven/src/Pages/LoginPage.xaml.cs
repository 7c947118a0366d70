/*
 * Shows login as a popup that notifies its LoginPageModel binding context on each appearance and
 * ignores back presses.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : PopupPage
    {
        public LoginPage()
        {
            InitializeComponent();

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // BindingContext must already be a LoginPageModel, or this cast throws.
            var viewModel = (LoginPageModel) this.BindingContext;
            viewModel.IsAppearing();
            viewModel.SetPage(this);
        }

        /// <summary>
        /// Returning true marks the press handled, so the popup stays open.
        /// </summary>
        protected override bool OnBackButtonPressed() => true;
    }
}
