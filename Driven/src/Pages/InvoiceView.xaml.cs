using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    public partial class InvoiceView : ContentPage
    {
        /// <summary>
        /// Web view content and the back button's command come from bindings on the view model.
        /// </summary>
        public InvoiceView()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Add padding to accomodate for a notched display 
            this.SetPaddingAllowForStatusBar();
        }

    }
}
