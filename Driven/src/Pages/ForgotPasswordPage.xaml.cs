/*
 * Shows the forgot-password popup and, each time it appears, passes itself to its binding context
 * through SetPage. The cast throws if that context is not a ForgotPasswordPageModel.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordPage : PopupPage
    {
        public ForgotPasswordPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((ForgotPasswordPageModel)BindingContext).SetPage(this);
        }
    }
}
