/*
 * Popup page that, whenever it appears, notifies its BillingReferencesModel binding context and
 * then passes itself to that model.
 */
using Driven.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BillingReferences : Rg.Plugins.Popup.Pages.PopupPage
    {
        public BillingReferences()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The binding context must be a BillingReferencesModel before the page appears; the
            // cast fails otherwise.
            var model = (BillingReferencesModel)BindingContext;
            model.IsAppearing();
            model.SetPage(this);
        }
    }
}
