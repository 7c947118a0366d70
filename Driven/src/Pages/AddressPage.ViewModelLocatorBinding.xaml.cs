/*
 * Shows a popup page whose XAML content takes its bindings from the addresses view model that the
 * app's locator holds.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressPage : PopupPage
    {
        public AddressPage()
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, which creates Content from the XAML.
            this.Content.BindingContext = (App.Current as App).ViewModelLocator.AddressesViewModel;
        }
    }
}
