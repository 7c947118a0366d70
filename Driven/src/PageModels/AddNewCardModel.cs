/*
 * Runs a popup where the user enters a card, and saves that card either for the client or for a
 * passenger. IsAppearing loads the profile and, when the setup-intent flow is enabled, fetches a
 * client secret. SaveCardCommand asks the card widget for a payment method with that secret, or
 * for a token when the flag is off. The widget answers by raising an event; the matching handler
 * adds the name and card slot, calls the profile service, closes the popup and broadcasts a
 * refresh. Init and SetPage must run before any save, because the handlers read pageInit and close
 * page.
 */
using System;
using System.Windows.Input;
using DashboardModels;
using Driven.Controls;
using Driven.Models;
using Driven.ResX;
using Driven.Service;
using FreshMvvm;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Driven.PageModels
{
    public class AddNewCardModel : FreshBasePageModel
    {
        /// <summary>
        /// Popup closed after a successful save and by the back command; supplied through SetPage.
        /// </summary>
        private PopupPage page;
        /// <summary>
        /// Set in Init; supplies CardSlot, PassengerId and ClientContactId to both save handlers.
        /// </summary>
        private AddCardPageInit pageInit;
        private IProfile profileService;
        private bool isSaving;
        private string nameOnCard;
        private bool saveCardEnabled;
        /// <summary>
        /// Stays null until the setup-intent call in IsAppearing completes, so a save pressed
        /// earlier passes null to the widget.
        /// </summary>
        private string clientSecret;
        private bool useStripeSetupIntentApi;

        public AddNewCardModel(IProfile profileService)
        {
            this.profileService = profileService;
            SaveCardEnabled = true;
            useStripeSetupIntentApi = true;

            // Sets the button and busy state before the request, because the result arrives later
            // through a widget event rather than as a return value.
            SaveCardCommand = new Command<StripeCardInputWidget>((control) =>
            {
                SaveCardEnabled = false;
                IsSaving = true;

                if (useStripeSetupIntentApi)
                {
                    // Removing the handler before adding it keeps exactly one subscription when
                    // the command runs again on the same widget, so one result triggers one save.
                    control.PaymentMethodIdAcquired -= PaymentMethodIdAcquired;
                    control.PaymentMethodIdAcquired += PaymentMethodIdAcquired;
                    control.RequestPaymentMethodId(clientSecret);
                }
                else
                {
                    control.TokenAcquired -= Control_TokenAcquired;
                    control.TokenAcquired += Control_TokenAcquired;
                    control.RequestStripeToken();
                }

            });

            BackButtonCommand = new Command((obj) =>
            {
                App.MainNavigationContainer.ClosePopup(page);
            });
        }

        /// <summary>
        /// Handles the token result; the async void handler catches save failures itself, because
        /// an exception escaping it could not be observed by any caller.
        /// </summary>
        private async void Control_TokenAcquired(object sender, StripeCardInputWidget.TokenAcquiredEventArgs args)
        {
            Logger.Add("Token acquired in view model: " + (args.CardSave == null ? "no card details" : "card details received"), LogLevel.Debug);
            if (args.CardSave == null)
            {
                IsSaving = false;
                Device.BeginInvokeOnMainThread(async () => await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "Please check your card details and try again", AppResources.AlertCancelText)); return;
            }

            args.CardSave.NameOnCard = this.NameOnCard;
            // These lines sit outside the try, so a null pageInit throws here instead of showing
            // an alert.
            args.CardSave.CardSlot = this.pageInit.CardSlot;

            try
            {
                // PassengerId 0 means the card belongs to the client, so the client endpoint is
                // used; any other value goes to the passenger endpoint.
                if (pageInit.PassengerId == 0)
                {
                    await profileService.SaveCard(args.CardSave, args.CardSave.StripeToken);
                }
                else
                {
                    await profileService.SavePassengerCard(args.CardSave, args.CardSave.StripeToken, pageInit.PassengerId);
                }

                IsSaving = false;
                // Closing is posted to the main thread because the code after the await may resume
                // on another thread.
                Device.BeginInvokeOnMainThread(async () => await App.MainNavigationContainer.ClosePopup(page));
                SaveCardEnabled = true;
                // Subscribers reload profile and passenger data so the new card shows up.
                MessagingCenter.Send(this, "RefreshProfileAndPassengers");
            }
            catch(UserVisibleException e)
            {
                IsSaving = false;
                SaveCardEnabled = true;
                Device.BeginInvokeOnMainThread(async () => await CoreMethods.DisplayAlert(AppResources.AlertTitleText, e.Message, AppResources.AlertOkText));
            }
            catch (Exception)
            {
                IsSaving = false;
                SaveCardEnabled = true;
                Device.BeginInvokeOnMainThread(async () => await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText));
            }
        }

        /// <summary>
        /// Handles the setup-intent result. Each failure Result gets its own message and re-enables
        /// the button; only Success goes on to save.
        /// </summary>
        private async void PaymentMethodIdAcquired(object sender, StripeCardInputWidget.PaymentMethodIdAcquiredEventArgs args)
        {
            Logger.Add("Token acquired in view model: " + args.Result, LogLevel.Debug);
            if (args.Result == Result.FailedAuthentication)
            {
                IsSaving = false;
                Device.BeginInvokeOnMainThread(async () => await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "We were unable to authenticate your card, please try again.",
                    AppResources.AlertCancelText));
                SaveCardEnabled = true; return;
            }
            else if(args.Result == Result.NotValid)
            {
                IsSaving = false;
                Device.BeginInvokeOnMainThread(async () => await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "The card entered was not valid, please try again.",
                    AppResources.AlertCancelText));
                SaveCardEnabled = true; return;
            }
            else if (args.Result == Result.Failed)
            {
                IsSaving = false;
                Device.BeginInvokeOnMainThread(async () => await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "We were unable to save your card, please try again.",
                    AppResources.AlertCancelText));
                SaveCardEnabled = true; return;
            }
            else if (args.Result == Result.Success)
            {
                args.SavePaymentMethodRequest.Test = ApiConfiguration.StripeTestMode;
                args.SavePaymentMethodRequest.NameOnCard = this.NameOnCard;
                args.SavePaymentMethodRequest.CardSlot = this.pageInit.CardSlot;

                // A positive PassengerId is sent as is; otherwise the client contact id fills the
                // same field. For example, PassengerId 0 and ClientContactId 42 send PassengerId
                // 42.
                if (pageInit.PassengerId > 0)
                {
                    args.SavePaymentMethodRequest.PassengerId = pageInit.PassengerId;
                }
                else
                {
                    args.SavePaymentMethodRequest.PassengerId = pageInit.ClientContactId;
                }
                

                try
                {
                    await profileService.SavePaymentMethod(args.SavePaymentMethodRequest);
                    IsSaving = false;
                    // Awaited directly here, so SaveCardEnabled and the refresh message follow
                    // only after the popup has closed.
                    await App.MainNavigationContainer.ClosePopup(page);
                    SaveCardEnabled = true;
                    MessagingCenter.Send(this, "RefreshProfileAndPassengers");
                }
                catch (UserVisibleException e)
                {
                    IsSaving = false;
                    SaveCardEnabled = true;
                    Device.BeginInvokeOnMainThread(async () => await CoreMethods.DisplayAlert(AppResources.AlertTitleText, e.Message, AppResources.AlertOkText));
                }
                catch (Exception)
                {
                    IsSaving = false;
                    SaveCardEnabled = true;
                    Device.BeginInvokeOnMainThread(async () => await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText));
                }
            }
        }

        /// <summary>
        /// Bound busy indicator; raising the change event lets the view update while a save is
        /// running.
        /// </summary>
        public bool IsSaving
        {
            get { return isSaving; }
            set
            {
                isSaving = value;
                RaisePropertyChanged(nameof(IsSaving));
            }
        }

        public string NameOnCard
        {
            get { return nameOnCard; }
            set
            {
                nameOnCard = value;
                RaisePropertyChanged(nameof(NameOnCard));
            }
        }

        /// <summary>
        /// Bound enabled state of the save button; false from the moment a save starts until a
        /// result handler re-enables it.
        /// </summary>
        public bool SaveCardEnabled
        {
            get { return saveCardEnabled; }
            set
            {
                saveCardEnabled = value;
                RaisePropertyChanged(nameof(SaveCardEnabled));
            }
        }

        public ICommand SaveCardCommand { get; protected set; }

        public ICommand BackButtonCommand { get; protected set; }

        /// <summary>
        /// Async void, so callers cannot await it; the client secret exists only after both service
        /// calls finish.
        /// </summary>
        public async void IsAppearing()
        {
            ClientProfile profile = await profileService.GetProfile(false);

            // When the profile flag is false, nothing changes: the flag keeps its current value
            // and no secret is fetched.
            if (profile.UseStripeSetupIntentAPI)
            {
                this.useStripeSetupIntentApi = true;

                StartSetupIntentOptions setupIntentOptions = new StartSetupIntentOptions
                {
                    Test = ApiConfiguration.StripeTestMode,
                };

                SetupIntentResponse response = await profileService.StartSetupIntent(setupIntentOptions);
                clientSecret = response.ClientSecret;
            }
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // The direct cast throws InvalidCastException if initData is another type.
            pageInit = (AddCardPageInit)initData;
        }

        /// <summary>
        /// Must be called before either command closes the popup; otherwise ClosePopup receives
        /// null.
        /// </summary>
        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
