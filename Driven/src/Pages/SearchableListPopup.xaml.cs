/*
 * Popup page code-behind that, each time it appears, tells its SearchableListPopupModel binding
 * context it is appearing and then passes it this page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Pages;
using Driven.PageModels;

using Driven.Controls;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchableListPopup: PopupPage
    {
        public SearchableListPopup()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The binding context must already be a SearchableListPopupModel here, since the hard
            // cast fails otherwise.
            var vm = (SearchableListPopupModel)BindingContext;
            vm.IsAppearing();
            vm.SetPage(this);
        }

        protected override bool OnBackButtonPressed()
        => false;

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {

        }
    }
}
