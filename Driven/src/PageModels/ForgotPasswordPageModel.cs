/*
 * Collects an email address in a popup and asks the profile service to send a password reset for
 * it. Submitting a non-empty address sets HasSubmitted before the request, and a failed request
 * shows an alert. The back command closes the popup passed in through SetPage.
 */
using System;
using System.Windows.Input;
using Driven.ResX;
using Driven.Service;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class ForgotPasswordPageModel : FreshBasePageModel
    {
        private bool hasSubmitted;
        private string emailAddress;
        private PopupPage page;

        public bool HasSubmitted
        {
            get { return this.hasSubmitted; }
            set { this.hasSubmitted = value; RaisePropertyChanged(nameof(HasSubmitted)); }
        }

        public string EmailAddress
        {
            get { return this.emailAddress; }
            set { this.emailAddress = value; RaisePropertyChanged(nameof(EmailAddress)); }
        }

        public ICommand SubmitEmailAddressCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        public ForgotPasswordPageModel(IProfile profileService)
        {
            HasSubmitted = false;

            SubmitEmailAddressCommand = new Command(async () =>
            {
                // A null or empty address makes the command do nothing, with no alert.
                if (!string.IsNullOrEmpty(EmailAddress))
                {
                    // Set before the awaited call and not reset afterwards, so it stays true even
                    // when the request throws.
                    HasSubmitted = true;

                    try
                    {
                        await profileService.PasswordReset(EmailAddress);
                    }
                    catch (Exception)
                    {
                        await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.RegistrationNewCustomerError, AppResources.AlertOkText);
                    }
                }
            });

            BackButtonCommand = new Command(async () =>
            {
                await App.MainNavigationContainer.ClosePopup(page, true);
            });
        }

        /// <summary>
        /// Must be called before the back command runs, since that command closes this page.
        /// </summary>
        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
