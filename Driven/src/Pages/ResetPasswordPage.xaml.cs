/*
 * Popup page that passes itself to its ResetPasswordPageModel binding context whenever it appears.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResetPasswordPage : PopupPage
    {
        public ResetPasswordPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            // The binding context must be a ResetPasswordPageModel, or the cast below throws.
            base.OnAppearing();

            ((ResetPasswordPageModel)BindingContext).SetPage(this);
        }

        /// <summary>
        /// Returning false leaves back presses unhandled, so the default behaviour goes ahead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }
    }
}
