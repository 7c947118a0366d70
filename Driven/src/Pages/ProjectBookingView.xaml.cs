/*
 * Code-behind page that loads its XAML layout when constructed and calls
 * SetPaddingAllowForStatusBar on itself each time it appears.
 */
using Driven.Views;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    public partial class ProjectBookingView : ContentPage
    {
        public ProjectBookingView()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            this.SetPaddingAllowForStatusBar();
            base.OnAppearing();
        }
    }
}
