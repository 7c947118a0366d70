/*
 * Loads the page's XAML layout and, on each appearance, runs the base appearing logic before
 * calling the status-bar padding extension.
 */
using Driven.Controls;
using DashboardModels;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using FreshMvvm;

namespace Driven.Pages
{
    public partial class ProjectView : ContentPage
    {
        public ProjectView()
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
