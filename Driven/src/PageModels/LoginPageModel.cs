/*
 * Offers a popup choice between logging in now and later, and both choices close the popup given
 * to SetPage. Logging in now resolves the LoginNowPageModel popup, closes this one, then pushes
 * the new one using App.UsePopupAnimations.
 */
using System;
using System.Windows.Input;
using DashboardModels;
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class LoginPageModel : FreshBasePageModel
    {
        public ICommand LoginNowCommand { get; protected set; }
        public ICommand LoginLaterCommand { get; protected set; }

        PopupPage page;

        public LoginPageModel()
        {
            LoginNowCommand = new Command(async () =>
            {
                // The next popup is resolved first and pushed only after this popup's close has
                // completed, so the two are not shown together.
                var loginPage = App.MainNavigationContainer.ResolvePageModelForPopup<LoginNowPageModel>();
                await App.MainNavigationContainer.ClosePopup(this.page, true);
                await App.MainNavigationContainer.PushPopup(loginPage, App.UsePopupAnimations);
            });

            LoginLaterCommand = new Command(async () =>
            {
                await App.MainNavigationContainer.ClosePopup(this.page, true);
            });
        }
        
        public void IsAppearing()
        {
        }

        /// <summary>
        /// Must be called before either command runs, since both close this page.
        /// </summary>
        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
