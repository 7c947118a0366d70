/*
 * Popup page that hands itself to its OnwardBookingPageModel binding context each time it appears.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;
namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnwardBookingPage : PopupPage
    {
        public OnwardBookingPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            // A binding context of another type makes the cast throw, and a null context makes the
            // SetPage call throw.
            base.OnAppearing();
             ((OnwardBookingPageModel)base.BindingContext).SetPage(this);
        }
    }
}
