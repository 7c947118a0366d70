/*
 * Popup page that, each time it appears, notifies its VoucherPopupModel binding context and hands
 * the model a reference to the page.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VoucherPopup : PopupPage
    {
        public VoucherPopup()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // BindingContext must already be a VoucherPopupModel before the page appears, or this
            // cast fails.
            var viewModel = (VoucherPopupModel)BindingContext;
            viewModel.IsAppearing();
            viewModel.SetPage(this);
        }

        /// <summary>
        /// Returning false does not consume the back press, so the default handling applies.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            //handle back button
            return false;
        }
    }
}
