using Driven.PageModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddStoredAddress : PopupPage
    {
        public AddStoredAddress()
        {
            InitializeComponent();           
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The binding context must be an AddStoredAddressModel: any other type throws
            // InvalidCastException here, and a null context makes the next call throw
            // NullReferenceException.
            var model = (AddStoredAddressModel)BindingContext;
            model.IsAppearing();
            // Gives the model a reference to this popup page.
            model.SetPage(this);
        }
    }
}
