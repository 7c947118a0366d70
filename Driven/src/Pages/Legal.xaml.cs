/*
 * On each appearance, the Legal page pads itself for the status bar, then notifies its LegalModel
 * binding context and passes itself to it.
 */
using Driven.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Legal : ContentPage
    {
        public Legal()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Add padding to accomodate for a notched display 
            this.SetPaddingAllowForStatusBar();

            // BindingContext must already be a LegalModel, or this cast throws.
            var pageModel = (LegalModel)BindingContext;
            pageModel.IsAppearing();
            pageModel.SetPage(this);
        }
    }
}
