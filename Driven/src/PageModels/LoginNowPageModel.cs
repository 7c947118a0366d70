/*
 * A sign-in popup's page model: LoginNowCommand checks that both fields are filled, sends them to
 * the auth service and shows an alert chosen from the response, or on success saves the
 * credentials, closes the popup and raises the app's client profile refresh. The other commands
 * move between popups: forgot password opens on top of this one, register replaces it, and back
 * closes it. Every close passes the page stored by SetPage, which stays null until SetPage is
 * called.
 */
using System;
using System.Windows.Input;
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Driven.PageModels
{
    /// <summary>
    /// Sign-in popup that stores credentials and refreshes the client profile on success.
    /// </summary>
    public class LoginNowPageModel : FreshBasePageModel
    {
        public ICommand LoginNowCommand { get; protected set; }
        public ICommand RegisterCommand { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }
        public ICommand ForgotPasswordCommand { get; protected set; }

        public string EmailAddress { get; set; }
        public string Password { get; set; }

        bool isLoading;
        public bool IsLoading
        {
            get { return this.isLoading; }
            set { this.isLoading = value; RaisePropertyChanged(nameof(IsLoading)); }
        }

        PopupPage page;
        IAuth authService;

        public LoginNowPageModel(IAuth authService, IProfile profileService)
        {
            this.authService = authService;

            LoginNowCommand = new Command(async () =>
            {
                // A null or empty email or password shows the login-failed alert and returns
                // before the spinner starts or the service is called.
                if (string.IsNullOrEmpty(EmailAddress) || string.IsNullOrEmpty(Password))
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.LoginFailed, AppResources.AlertCancelText);
					return;
				}

                IsLoading = true;

                DashboardModels.AuthResponse response = null;
                try
                {
                    response = await authService.Do(EmailAddress, Password);
                    // The profile caches are marked dirty as soon as the auth call returns,
                    // whatever the result is.
                    profileService.ClientProfileCacheDirty = true;
                    profileService.PassengerCacheDirty = true;
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                    // Clears the spinner here because this return skips the reset at the end of
                    // the command.
                    IsLoading = false;
                    return;
                }

                // A null response gets the same network error alert as a thrown exception.
                if (response == null)
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                }
                else if (!response.Success && !response.LockedOut)
                {
                    // Only a failure that is not a lockout lands here, so a wrong password and a
                    // lockout show different messages.
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.LoginFailed, AppResources.AlertOkText);
                }
                else if (response.LockedOut)
                {
                    // Reached whenever LockedOut is true, even if Success is also true, because
                    // the branch above excludes only failures that are not locked out.
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.LoginLockedOut, AppResources.AlertOkText);
                }
                else
                {
                    // Credentials are saved only on success and before the popup closes, so later
                    // refreshes can use them.
                    CredentialStorage.Save(EmailAddress, Password);
                    App.HasStoredCredentials = true;

                    await App.MainNavigationContainer.ClosePopup(page, true);
                    // The refresh is raised only after the popup has closed, with this model as
                    // the sender.
                    App.OnRefreshedClientProfile(this);
                }

                // Every branch above ends here, so only the exception path needs its own reset.
                IsLoading = false;
            });

            ForgotPasswordCommand = new Command(async () =>
            {
                // Unlike registration, forgot password is pushed while this popup stays open
                // beneath it.
                var popupPage = App.MainNavigationContainer.ResolvePageModelForPopup<ForgotPasswordPageModel>();
                await App.MainNavigationContainer.PushPopup(popupPage, true);
            });

            BackButtonCommand = new Command(() =>
            {
                // The close is not awaited, so the command returns before the popup has closed.
                App.MainNavigationContainer.ClosePopup(page, true);
            });

            RegisterCommand = new Command(async () =>
            {
                // The sign-in popup closes before registration opens, so the two popups never
                // stack.
                await App.MainNavigationContainer.ClosePopup(page, true);

                var popupPage = App.MainNavigationContainer.ResolvePageModelForPopup<RegistrationPageModel>();
                await App.MainNavigationContainer.PushPopup(popupPage, true);
            });
        }

        public void IsAppearing()
        {
        }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
