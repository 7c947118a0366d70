using Driven.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    public partial class ViewBookings : ContentPage
    {
        public ViewBookings()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, after the base handler, not once in the constructor.
            this.SetPaddingAllowForStatusBar();
            // The list of the tab showing is loaded on every appearance.
            (BindingContext as ViewBookingsModel)?.PositionSelectedCommand.Execute(null);
        }
    }
}
