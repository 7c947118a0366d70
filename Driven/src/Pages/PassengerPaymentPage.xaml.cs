/*
 * Popup page that, each time it appears, takes its binding context as the passenger payment page
 * model, signals the model that it is appearing, then gives the model this page.
 */
using Driven.Controls;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PassengerPaymentPage : PopupPage
    {
        public PassengerPaymentPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // A binding context of any other type makes this cast throw, and a null one fails at
            // the next call.
            var passengerPaymentViewModel = (PageModels.PassengerPaymentPageModel)BindingContext;

            passengerPaymentViewModel.IsAppearing();
            passengerPaymentViewModel.SetPage(this);
        }
    }
}
