/*
 * Resets a password from a popup, using the configuration passed to Init, and then logs straight
 * in with the new password. The submit command validates the email and the two password fields,
 * calls the profile service to reset, and authenticates. On success it stores the credentials,
 * reloads profile and passengers, raises the refreshed-profile event and closes the popup that
 * SetPage supplied. IsBusy brackets the network calls and also drives HasSubmitted.
 */
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ResetPasswordPageModel : FreshBasePageModel
    {
        private bool isBusy;
        private string emailAddress;
        private string newPassword;
        private string newPasswordConfirm;
        private PopupPage page;
        private PasswordResetConfiguration passwordResetConfiguration;
        public bool IsBusy
        {
            get { return isBusy; }
            // Also raises HasSubmitted, since that property is computed from isBusy and has no
            // setter of its own.
            set { isBusy = value; RaisePropertyChanged(nameof(IsBusy)); RaisePropertyChanged(nameof(HasSubmitted)); }
        }

        // The form is hidden while a reset is being submitted.
        public bool HasSubmitted => isBusy;

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; RaisePropertyChanged(nameof(EmailAddress)); }
        }

        public string NewPassword
        {
            get { return newPassword; }
            set { newPassword = value; RaisePropertyChanged(nameof(NewPassword)); }
        }

        public string NewPasswordConfirm
        {
            get { return newPasswordConfirm; }
            set { newPasswordConfirm = value; RaisePropertyChanged(nameof(NewPasswordConfirm)); }
        }

        public ICommand SubmitPasswordResetCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        public ResetPasswordPageModel(
            IProfile profileService,
            IAuth authService)
        {
            SubmitPasswordResetCommand = new Command(async () =>
            {
                // Each failing check shows its own alert before the command returns. For example,
                // an empty email together with empty passwords gives two alerts in a row.
                bool valid = true;
                if (string.IsNullOrEmpty(EmailAddress))
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.ResetPasswordValidationEmail, AppResources.AlertOkText);
                    valid = false;
                }
                // The two new password fields must both be filled and must match each other.
                if (string.IsNullOrEmpty(NewPassword) || string.IsNullOrEmpty(NewPasswordConfirm))
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.ResetPasswordValidationPassword, AppResources.AlertOkText);
                    valid = false;
                }
                else if (NewPassword != NewPasswordConfirm)
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.RegistrationPasswordDoesNotMatch, AppResources.AlertOkText);
                    valid = false;
                }
                if (!valid)
                    return;
                // Set only after validation passes, so validation alerts never hide the form.
                IsBusy = true;
                try
                {
                    // passwordResetConfiguration comes from Init. If it is null, the access throws
                    // here and ends in the network error alert.
                    await profileService.ResetPassword(passwordResetConfiguration.Guid, EmailAddress, NewPassword);
                    // Logs in with the password just set; a false Success shows the fixed retry
                    // message below.
                    var response = await authService.Do(EmailAddress, NewPassword);
                    switch (response.Success)
                    {
                        case true:
                            {
                                // Credentials are saved only after a successful login.
                                CredentialStorage.Save(EmailAddress, NewPassword);
                                await profileService.GetProfile();
                                await profileService.GetPassengers();
                                App.OnRefreshedClientProfile(this);
                                await App.MainNavigationContainer.ClosePopup(page);
                                break;
                            }
                        default:
                            {
                                await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "We encountered an error resetting your password, please try again.", AppResources.AlertOkText);
                                break;
                            }
                    }
                }
                catch (UserVisibleException uvex)
                {
                    //Show UserVisibleException errors to user
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        uvex.Message,
                        AppResources.AlertOkText
                        );
                }
                catch (Exception)
                {
                    // Any other exception, including a null configuration, shows the generic
                    // network error.
                    await CoreMethods.DisplayAlert(
                       AppResources.AlertTitleText,
                       AppResources.NetworkErrorText,
                       AppResources.AlertOkText
                       );
                }
                // Reached after both catch paths, so the form reappears after any failure.
                IsBusy = false;
            });

            BackButtonCommand = new Command(async () =>
            {
                await App.MainNavigationContainer.ClosePopup(page);
            });
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // The cast throws InvalidCastException when initData is another type; a null initData
            // leaves the configuration null until the next Init.
            passwordResetConfiguration = (PasswordResetConfiguration)initData;
        }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
