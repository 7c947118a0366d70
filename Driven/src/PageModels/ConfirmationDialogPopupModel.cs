/*
 * Backs a generic confirmation popup whose text and two actions come from a Configuration passed
 * to Init. The positive and negative commands run the matching configured command with a null
 * parameter and then close the page stored by SetPage. The back command closes the page without
 * running either action.
 */
using DashboardModels;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ConfirmationDialogPopupModel : FreshBasePageModel
    {
        private Configuration config;
        private PopupPage page;

        public Configuration Config
        {
            get { return config; }
            set
            {
                config = value;
                RaisePropertyChanged(nameof(Config));
            }
        }

        public ICommand PositiveAction { get; protected set; }
        public ICommand NegativeAction { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }

        public ConfirmationDialogPopupModel()
        {
            PositiveAction = new Command(async () =>
            {
                Config?.PositiveAction?.Execute(null);
                await App.MainNavigationContainer.ClosePopup(page, true);
            });
            NegativeAction = new Command(async () =>
            {
                Config?.NegativeAction?.Execute(null);
                await App.MainNavigationContainer.ClosePopup(page, true);
            });
            BackButtonCommand = new Command(BackButton);
        }

        async void BackButton()
        {
            await App.MainNavigationContainer.ClosePopup(page, true);
        }

        public override void Init(object initData)
        {
            // The as cast yields null for any other argument type. The buttons then only close the
            // popup, because the calls to the configured actions are null-conditional.
            Config = initData as Configuration;
            base.Init(initData);
        }

        public void IsAppearing()
        {
        }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }

        /// <summary>
        /// Content and actions supplied by the caller; either action may be left null.
        /// </summary>
        public class Configuration
        {
            public string Title { get; set; }
            public string Text { get; set; }
            public string Image { get; set; }
            public string ImageTint { get; set; }
            public ICommand PositiveAction { get; set; }
            public string PositiveText { get; set; }
            public ICommand NegativeAction { get; set; }
            public string NegativeText { get; set; }
            public AddressBookEntry AddressBookEntry { get; set; }
            public bool ShowBackButton { get; set; }
        }
    }
}
