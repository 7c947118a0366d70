/*
 * Loads a search page's XAML layout and, on each appearance, applies the status-bar padding
 * extension and schedules focus onto the search entry.
 */
using System;
using System.Threading.Tasks;
using Driven.Controls;
using FreshMvvm;
using Plugin.Connectivity;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Driven.Pages
{
    public partial class ProjectsSearch : ContentPage
    {
        public ProjectsSearch()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.SetPaddingAllowForStatusBar();

            // This runs as an unawaited task, so OnAppearing returns at once.
            Task.Run(async () =>
            {
                await Task.Delay(600);
                // The focus call is marshalled back to the main thread because this code runs on a
                // thread-pool task.
                Device.BeginInvokeOnMainThread(() => SearchEntry.Focus());
            });
        }
    }
}
