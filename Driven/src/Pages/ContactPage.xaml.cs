/*
 * Shows the contact page from its compiled XAML and calls SetPaddingAllowForStatusBar each time
 * the page appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactPage : ContentPage
    {
        public ContactPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.SetPaddingAllowForStatusBar();
        }
    }
}
