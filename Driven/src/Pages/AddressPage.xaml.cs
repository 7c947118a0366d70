/*
 * Popup page that, each time it appears, notifies its AddressPageModel binding context, hands the
 * model this page, and puts keyboard focus in the search bar.
 */
using Driven.Controls;
using Driven.PageModels;
using CarouselView.FormsPlugin.Abstractions;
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
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The binding context must already be an AddressPageModel when the page appears;
            // another type makes the cast throw.
            AddressPageModel model = (AddressPageModel)this.BindingContext;
            model.IsAppearing();
			model.SetPage(this);
            SearchBar.Focus();
        }
    }
}
