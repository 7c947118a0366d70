/*
 * Drives the voucher popup's bindings. CheckVoucherCommand sends the trimmed code inside the
 * request from Init, and BackButtonCommand only closes the popup. Both close calls use the page
 * handed over through SetPage. The check also needs Init to have run first, or there is no request
 * object to fill. IsAppearing resets both flags each time the popup is shown.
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
    /// <summary>
    /// Popup that checks a voucher code on the server for the journey handed to Init as a
    /// VoucherRequest. An accepted voucher is raised through VoucherAccepted before the popup
    /// closes; a refused one leaves the popup open.
    /// </summary>
    public class VoucherPopupModel : FreshBasePageModel
    {
        private PopupPage page;
        private VoucherRequest request;
        /// <summary>
        /// Becomes true only after a voucher is accepted, and goes back to false in IsAppearing.
        /// </summary>
        private bool hasSubmitted;
        private bool isBusy;
        private string voucherCode;

        public event EventHandler<VoucherResponse> VoucherAccepted;

        public bool HasSubmitted
        {
            get { return hasSubmitted; }
            set { hasSubmitted = value; RaisePropertyChanged(nameof(HasSubmitted)); }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            set { isBusy = value; RaisePropertyChanged(nameof(IsBusy)); }
        }

        public string VoucherCode
        {
            get { return voucherCode; }
            set { voucherCode = value; RaisePropertyChanged(nameof(VoucherCode)); }
        }

        public ICommand CheckVoucherCommand { get; protected set; }
        public ICommand BackButtonCommand { get; protected set; }

        public VoucherPopupModel(IBooking bookingService)
        {
            CheckVoucherCommand = new Command(async () =>
            {
                // A blank code, or a check that is still running, makes a repeat tap do nothing,
                // so only one request is in flight at a time.
                if (string.IsNullOrWhiteSpace(VoucherCode) || IsBusy)
                {
                    return;
                }

                IsBusy = true;
                // The code is written into the request object kept from Init, replacing whatever
                // code an earlier check left there.
                request.VoucherCode = VoucherCode.Trim();
                VoucherResponse response = null;
                try
                {
                    response = await bookingService.CheckVoucher(request);
                }
                catch (Exception ex)
                {
                    Logger.AddException(ex, LogLevel.Error);
                    // Cleared on the error path as well; otherwise every later tap would stop at
                    // the busy check.
                    IsBusy = false;
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, AppResources.NetworkErrorText, AppResources.AlertCancelText);
                    return;
                }
                IsBusy = false;

                // A null response, or one with no VoucherCode, counts as refused. The popup stays
                // open so another code can be tried.
                if (response == null || string.IsNullOrEmpty(response.VoucherCode))
                {
                    await CoreMethods.DisplayAlert(AppResources.AlertTitleText, "This voucher code is not valid for this journey.", AppResources.AlertOkText);
                    return;
                }

                HasSubmitted = true;
                // Listeners receive the response before the close is awaited.
                VoucherAccepted?.Invoke(this, response);
                await App.MainNavigationContainer.ClosePopup(page, true);
            });

            BackButtonCommand = new Command(async () =>
            {
                await App.MainNavigationContainer.ClosePopup(page, true);
            });
        }

        /// <summary>
        /// initData is the journey the voucher is checked against.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);
            // Anything other than a VoucherRequest, including null, gives an empty request, so the
            // check always has an object to fill.
            request = initData as VoucherRequest ?? new VoucherRequest();
        }

        public void IsAppearing()
        {
            HasSubmitted = false;
            IsBusy = false;
        }

        public void SetPage(PopupPage page)
        {
            this.page = page;
        }
    }
}
