using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    /// <summary>
    /// Shown once when a certificate pinning check fails; it has no page model.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectionWarningPopup : PopupPage
    {
        public ConnectionWarningPopup()
        {
            InitializeComponent();
        }

        private async void OkButton_Clicked(object sender, EventArgs e)
        {
            await App.MainNavigationContainer.ClosePopup(this);
        }
    }
}
