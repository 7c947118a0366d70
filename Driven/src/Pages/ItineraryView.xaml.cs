using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    public partial class ItineraryView : ContentPage
    {
        public ItineraryView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs on every appearance, so the notch padding is reapplied whenever the page returns.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Add padding to accomodate for a notched display 
            this.SetPaddingAllowForStatusBar();
        }

    }
}
