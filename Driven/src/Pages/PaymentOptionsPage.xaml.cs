/*
 * Popup page code-behind that, on each appearance, notifies its page model and then hands the
 * model a reference to this page.
 */
using Driven.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentOptionsPage : PopupPage
    {
        public PaymentOptionsPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The binding context must already be a PaymentOptionsPageModel here. Any other type
            // makes this cast throw InvalidCastException, and a null context fails on the next
            // line.
            var model = (PaymentOptionsPageModel)BindingContext;
            model.IsAppearing();
            model.SetPage(this);
        }

        protected override void ChangeVisualState()
        {
            base.ChangeVisualState();
        }
    }
}
