/*
 * Popup page for adding a card; while shown it notifies its view model, hands the model a
 * reference to itself, and disables screenshot caching through a platform service, enabling it
 * again when the page disappears.
 */
using Driven.Models;
using Driven.PageModels;
using Driven.Platform;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Driven.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddNewCard : PopupPage
    {
        public AddNewCard()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // BindingContext must already be an AddNewCardModel when the page appears; any other
            // type makes this cast throw.
            AddNewCardModel viewModel = (AddNewCardModel)BindingContext;
            viewModel.IsAppearing();
            viewModel.SetPage(this);
            Logger.Add("OnAppearing, disabling screenshot caching", LogLevel.Debug);
            DependencyService.Get<IScreenshotCaching>().Disable();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Logger.Add("OnDisappearing, enabling screenshot caching", LogLevel.Debug);
            DependencyService.Get<IScreenshotCaching>().Enable();
        }
    }
}
