/*
 * Drives a multi-page registration popup for two kinds of customer. A new customer verifies a
 * mobile number with an SMS pin and then enters details; a corporate customer's account is
 * verified first, and the details then come back prefilled. Each Continue command calls the
 * registration service and advances NewCustomerPageNumber or CorporatePageNumber on success, or
 * shows an alert otherwise, while IsLoading covers the awaited calls. The session guid returned by
 * a flow's first step is reused by that flow's later steps. A completed registration logs in,
 * stores the credentials, reloads profile and passengers and closes the popup, which SetPage must
 * have supplied; OnBackButtonPressed walks the page numbers back to the choice of flow.
 */
using Registration = DashboardModels.Registration;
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
    public class RegistrationPageModel : FreshBasePageModel
    {
        private IRegistration regService;
        /// <summary>
        /// The popup that hosts this model. Every ClosePopup call uses it, so SetPage must set it
        /// before any flow finishes or the back command runs.
        /// </summary>
        private PopupPage page;
        /// <summary>
        /// Guid issued by GuestStart or CorporateVerifyAccount. Later calls in the same flow send
        /// it back as a string to identify the registration session.
        /// </summary>
        private Guid sessionGuid;
        private bool isLoading;
        private bool startedRegistration;
        private bool newCustomerMode;
        private bool corporateCustomerMode;
        /// <summary>
        /// Step of the new customer flow, counted from 1: 1 sends the phone number, 2 checks the
        /// SMS pin, 3 completes the details.
        /// </summary>
        private int newCustomerPageNumber;
        /// <summary>
        /// Step of the corporate flow, counted from 1: 1 verifies the account, 2 completes the
        /// details.
        /// </summary>
        private int corporatePageNumber;
        private string newCustomerMobileNumber;
        private string smsPinText;

        public bool IsLoading
        {
            get { return isLoading; }
            set { isLoading = value; RaisePropertyChanged(nameof(IsLoading)); }
        }

        public bool StartedRegistration
        {
            get { return startedRegistration; }
            set { startedRegistration = value; RaisePropertyChanged(nameof(StartedRegistration)); }
        }

        public bool NewCustomerMode
        {
            get { return newCustomerMode; }
            set { newCustomerMode = value; RaisePropertyChanged(nameof(NewCustomerMode)); }
        }

        public bool CorporateCustomerMode
        {
            get { return corporateCustomerMode; }
            set { corporateCustomerMode = value; RaisePropertyChanged(nameof(CorporateCustomerMode)); }
        }

        public int NewCustomerPageNumber
        {
            get { return newCustomerPageNumber; }
            set
            {
                newCustomerPageNumber = value;
                RaisePropertyChanged(nameof(NewCustomerPageNumber));
            }
        }

        public int CorporatePageNumber
        {
            get { return corporatePageNumber; }
            set
            {
                corporatePageNumber = value;
                RaisePropertyChanged(nameof(CorporatePageNumber));
            }
        }

        public string NewCustomerMobileNumber
        {
            get { return newCustomerMobileNumber; }
            set { newCustomerMobileNumber = value; RaisePropertyChanged(nameof(NewCustomerMobileNumber)); }
        }

        public string SmsPinText
        {
            get { return smsPinText; }
            set { smsPinText = value; RaisePropertyChanged(nameof(SmsPinText)); }
        }

        /// <summary>
        /// Request for the final guest step. The page one command creates it holding only the
        /// session guid, so its other fields must be filled before page three is submitted.
        /// </summary>
        public Registration.GuestComplete GuestComplete { get; set; }

        public Registration.CorporateVerifyAccount CorporateVerifyAccount { get; set; }

        /// <summary>
        /// Replaced on each successful verification. It has no change notification of its own, so
        /// the command that creates it raises PropertyChanged by hand.
        /// </summary>
        public Registration.CorporateComplete CorporateComplete { get; set; }

        /// <summary>
        /// Shared by both flows and compared with the chosen password on each flow's last page.
        /// </summary>
        public string ConfirmPassword { get; set; }

        public ICommand NewCustomerCommand { get; protected set; }
        public ICommand CorporateCustomerCommand { get; protected set; }

        public ICommand NewCustomerPageOneContinueCommand { get; protected set; }
        public ICommand NewCustomerPageTwoContinueCommand { get; protected set; }
        public ICommand NewCustomerPageThreeContinueCommand { get; protected set; }

        public ICommand CorporatePageOneContinueCommand { get; protected set; }
        public ICommand CorporatePageTwoContinueCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        /// <summary>
        /// authService and profileService are not kept in fields; only the command lambdas that
        /// capture them use them.
        /// </summary>
        public RegistrationPageModel(
            IRegistration regService,
            IAuth authService,
            IProfile profileService)
        {
            this.regService = regService;

            // Created up front so the verification form has an object to fill before the first
            // corporate call.
            CorporateVerifyAccount = new Registration.CorporateVerifyAccount();

            NewCustomerCommand = new Command(() =>
            {
                // Starting a flow resets its page to 1, so choosing it again after backing out
                // begins from the first page.
                NewCustomerPageNumber = 1;
                StartedRegistration = true;
                NewCustomerMode = true;
            });

            CorporateCustomerCommand = new Command(() =>
            {
                CorporatePageNumber = 1;
                StartedRegistration = true;
                CorporateCustomerMode = true;
            });

            NewCustomerPageOneContinueCommand = new Command(async () =>
            {
                // IsLoading is cleared after the try/catch rather than in a finally block; this
                // still resets it because every exception is caught there.
                IsLoading = true;
                try
                {
                    //if the user started with a 07 - swap to +44
                    if (NewCustomerMobileNumber.StartsWith("07"))
                    {
                        // Example: 07123456789 becomes +447123456789. Once rewritten the number no
                        // longer starts with 07, so a retry does not prefix it again. A null
                        // number throws inside the try and ends in the network error alert.
                        NewCustomerMobileNumber = "+44" + NewCustomerMobileNumber.Substring(1);
                    }
                    // Only the normalised number is sent; the response's Success decides whether a
                    // session starts.
                    var startResponse = await regService.GuestStart(new Registration.GuestStart
                    {
                        PhoneNumber = NewCustomerMobileNumber
                    });
                    if (startResponse.Success)
                    {
                        // Guid.Parse throws FormatException on a malformed guid, which the catch
                        // below reports as a network error.
                        sessionGuid = Guid.Parse(startResponse.Guid);
                        GuestComplete = new Registration.GuestComplete
                        {
                            Guid = sessionGuid.ToString()
                        };
                        // Moves to the SMS pin page only after the session guid has been stored.
                        NewCustomerPageNumber++;
                    }
                    else
                    {
                        await CoreMethods.DisplayAlert(
                            AppResources.AlertTitleText,
                            AppResources.RegistrationNewCustomerSMSError,
                            AppResources.AlertOkText);
                    }
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.NetworkErrorText,
                        AppResources.AlertCancelText);
                }
                IsLoading = false;
            });

            NewCustomerPageTwoContinueCommand = new Command(async () =>
            {
                IsLoading = true;
                try
                {
                    // Uses the guid stored on page one. The pin is not checked locally; the
                    // service decides.
                    var response = await regService.GuestVerifySms(new Registration.GuestVerifySms
                    {
                        Guid = sessionGuid.ToString(),
                        Pin = SmsPinText
                    });
                    if (response.Success)
                    {
                        // A wrong pin leaves the page number unchanged, so the user can retry with
                        // another pin.
                        NewCustomerPageNumber++;
                    }
                    else
                    {
                        await CoreMethods.DisplayAlert(
                            AppResources.AlertTitleText,
                            AppResources.RegistrationPinIncorrect,
                            AppResources.AlertOkText);
                    }
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.NetworkErrorText,
                        AppResources.AlertCancelText);
                }
                IsLoading = false;
            });

            NewCustomerPageThreeContinueCommand = new Command(async () =>
            {
                // Checks only the names and the email; the password is checked just for equality
                // with ConfirmPassword. Both rejections return before IsLoading is set, so the
                // spinner never shows for them.
                if (!ValidateGuestComplete())
                {
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.RegistrationRequiredFields,
                        AppResources.AlertCancelText);
                    return;
                }
                if (GuestComplete.Password != ConfirmPassword)
                {
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.RegistrationPasswordDoesNotMatch,
                        AppResources.AlertCancelText);
                    return;
                }
                IsLoading = true;
                try
                {
                    var response = await regService.GuestComplete(GuestComplete);
                    switch (response.Success)
                    {
                        case true:
                            {
                                // Credentials are stored before the login call, so they are kept
                                // even if that call throws and the catch shows the network error.
                                CredentialStorage.Save(GuestComplete.Email, GuestComplete.Password);
                                await authService.Do(GuestComplete.Email, GuestComplete.Password);
                                await profileService.GetProfile();
                                await profileService.GetPassengers();
                                // The popup closes before OnRefreshedClientProfile is raised, the
                                // reverse of the corporate flow's order.
                                await App.MainNavigationContainer.ClosePopup(page);
                                App.OnRefreshedClientProfile(this);
                                break;
                            }
                        default:
                            {
                                // Codes 9 and 10 get a two-button alert. A true result, from the
                                // Reset Password button, closes this popup and opens the
                                // forgot-password popup. Any other failure falls through to a
                                // one-button alert with the service message.
                                if (response.ErrorInfo == 9 || response.ErrorInfo == 10)
                                {
                                    var choice = await CoreMethods.DisplayAlert(
                                        AppResources.AlertTitleText,
                                        response.Message,
                                        "Reset Password",
                                        "Cancel");
                                    if (choice)
                                    {
                                        await App.MainNavigationContainer.ClosePopup(page);
                                        await App.MainNavigationContainer.PushPopup(
                                            App.MainNavigationContainer.ResolvePageModelForPopup<ForgotPasswordPageModel>());
                                    }
                                    break;
                                }
                                await CoreMethods.DisplayAlert(
                                    AppResources.AlertTitleText,
                                    response.Message,
                                    AppResources.AlertOkText);
                                break;
                            };
                    }
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.NetworkErrorText,
                        AppResources.AlertCancelText);
                }
                IsLoading = false;
            });

            CorporatePageOneContinueCommand = new Command(async () =>
            {
                IsLoading = true;
                try
                {
                    // Sends the object that the first corporate page fills. Its Email is reused
                    // for the login once registration completes.
                    var response = await regService.CorporateVerifyAccount(CorporateVerifyAccount);
                    if (response.Success)
                    {
                        sessionGuid = Guid.Parse(response.Guid);
                        // Names and mobile number come back from the service, so the second page
                        // starts prefilled, and ValidateCorporateComplete passes unless the user
                        // clears them.
                        CorporateComplete = new Registration.CorporateComplete
                        {
                            Guid = sessionGuid.ToString(),
                            FirstName = response.FirstName,
                            SecondName = response.SecondName,
                            MobilePhoneNumber = response.MobilePhoneNumber,
                        };
                        // Needed because CorporateComplete is an auto-property without
                        // notification; without this call, bindings would keep showing the
                        // previous object.
                        RaisePropertyChanged(nameof(CorporateComplete));
                        CorporatePageNumber++;
                    }
                    else
                    {
                        await CoreMethods.DisplayAlert(
                            AppResources.AlertTitleText,
                            response.Message,
                            AppResources.AlertOkText);
                    }
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.NetworkErrorText,
                        AppResources.AlertCancelText);
                }
                IsLoading = false;
            });

            CorporatePageTwoContinueCommand = new Command(async () =>
            {
                if (!ValidateCorporateComplete())
                {
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.RegistrationRequiredFields,
                        AppResources.AlertCancelText);
                    return;
                }
                // ConfirmPassword is the same field used by the guest flow, so whatever it holds
                // at this point is what gets compared.
                if (CorporateComplete.Password != ConfirmPassword)
                {
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.RegistrationPasswordDoesNotMatch,
                        AppResources.AlertCancelText);
                    return;
                }
                IsLoading = true;
                try
                {
                    var response = await regService.CorporateComplete(CorporateComplete);
                    switch (response.Success)
                    {
                        case true:
                            {
                                // Used as a flag: 1 means the login or the profile refresh threw
                                // after a successful registration.
                                var failedAuth = 0;
                                try
                                {
                                    // Login runs before the credentials are saved, so nothing is
                                    // stored if it throws.
                                    var authResponse = await authService.Do(CorporateVerifyAccount.Email, CorporateComplete.Password);
                                    CredentialStorage.Save(CorporateVerifyAccount.Email, CorporateComplete.Password);
                                    await profileService.GetProfile();
                                    await profileService.GetPassengers();
                                    App.OnRefreshedClientProfile(this);
                                    await App.MainNavigationContainer.ClosePopup(page);
                                }
                                catch (Exception) { failedAuth = 1; }
                                // Exceptions above are caught locally, so the outer catch does not
                                // show the network error for an account that was created. The
                                // completion response's message is shown instead.
                                if (failedAuth == 1)
                                {
                                    await CoreMethods.DisplayAlert(
                                        AppResources.AlertTitleText,
                                        response.Message,
                                        AppResources.AlertOkText);
                                }
                                break;
                            }
                        default:
                            {
                                // Same reset-password offer as the guest flow, for codes 9 and 10.
                                if (response.ErrorInfo == 9 || response.ErrorInfo == 10)
                                {
                                    var choice = await CoreMethods.DisplayAlert(
                                        AppResources.AlertTitleText,
                                        response.Message,
                                        "Reset Password",
                                        "Cancel");
                                    if (choice)
                                    {
                                        await App.MainNavigationContainer.ClosePopup(page);
                                        await App.MainNavigationContainer.PushPopup(
                                            App.MainNavigationContainer.ResolvePageModelForPopup<ForgotPasswordPageModel>());
                                    }
                                    break;
                                }
                                await CoreMethods.DisplayAlert(
                                    AppResources.AlertTitleText,
                                    response.Message,
                                    AppResources.AlertOkText);
                                break;
                            };
                    }
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                    await CoreMethods.DisplayAlert(
                        AppResources.AlertTitleText,
                        AppResources.NetworkErrorText,
                        AppResources.AlertCancelText);
                }
                IsLoading = false;
            });

            BackButtonCommand = new Command(() =>
            {
                // The returned task is not awaited, so the command returns before the popup has
                // finished closing.
                App.MainNavigationContainer.ClosePopup(page);
            });
        }

        /// <summary>
        /// Requires only the names and the mobile number; the email comes from
        /// CorporateVerifyAccount and is not checked here.
        /// </summary>
        private bool ValidateCorporateComplete()
        {
            if (
                string.IsNullOrEmpty(CorporateComplete.FirstName) ||
                string.IsNullOrEmpty(CorporateComplete.SecondName) ||
                string.IsNullOrEmpty(CorporateComplete.MobilePhoneNumber)
            )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires the names and the email; the mobile number was already sent on page one.
        /// </summary>
        private bool ValidateGuestComplete()
        {
            if (
                string.IsNullOrEmpty(GuestComplete.FirstName) ||
                string.IsNullOrEmpty(GuestComplete.SecondName) ||
                string.IsNullOrEmpty(GuestComplete.Email)
            )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when it used the press to step back or to leave a flow, and false when no
        /// flow is active, leaving the press unhandled. Example: a guest on page 3 goes to 2, then
        /// to 1, then back to the choice of flow, and the next press returns false.
        /// </summary>
        public bool OnBackButtonPressed()
        {
            if (!StartedRegistration)
            {
                return false;
            }
            if (NewCustomerMode)
            {
                if (NewCustomerPageNumber == 1)
                {
                    // On the first page both flags are cleared instead of lowering the page number
                    // to 0; the number stays at 1 until a flow is chosen again.
                    StartedRegistration = false;
                    NewCustomerMode = false;
                }
                else
                {
                    NewCustomerPageNumber--;
                }
            }
            else if (CorporateCustomerMode)
            {
                if (CorporatePageNumber == 1)
                {
                    StartedRegistration = false;
                    CorporateCustomerMode = false;
                }
                else
                {
                    CorporatePageNumber--;
                }
            }
            return true;
        }

        public void IsAppearing() { }

        /// <summary>
        /// Must be called with the hosting popup before this model can close it.
        /// </summary>
        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
