/*
 * Popup page that, each time it appears, notifies its page model and passes itself to that model.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewPassengerPage : PopupPage
    {
        public NewPassengerPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The binding context must already be set to a NewPassengerPageModel, or this cast
            // throws.
            var model = (NewPassengerPageModel)BindingContext;
            model.IsAppearing();
            model.SetPage(this);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning false leaves the back press unhandled by this page.
            return false;
        }
    }
}
