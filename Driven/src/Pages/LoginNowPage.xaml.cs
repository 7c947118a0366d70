/*
 * Popup page that, each time it appears, notifies its LoginNowPageModel binding context and hands
 * that model a reference to itself.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginNowPage : PopupPage
    {
        public LoginNowPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // BindingContext must already be a LoginNowPageModel; a different type makes this cast
            // throw, and null makes the next call throw.
            var viewModel = (LoginNowPageModel) BindingContext;
            viewModel.IsAppearing();
            viewModel.SetPage(this);
        }
    }
}
