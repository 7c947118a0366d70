/*
 * Shows an invoice PDF that IBooking downloads each time the view appears. The constructor
 * subscribes to the service's progress, completion and failure events. Progress becomes a 0 to 1
 * fraction, completion stores the downloaded file name in PdfUri and sets FinishedLoading, and
 * failure shows an alert. Init must supply an InvoiceViewInit before the view appears, because
 * ViewIsAppearing reads its invoice number.
 */
using System;
using System.Windows.Input;
using Driven.Service;
using Driven.ResX;
using FreshMvvm;
using Xamarin.Forms;
using DashboardModels;
using static Driven.Service.Booking;

namespace Driven.PageModels
{
    public class InvoiceViewModel : FreshBasePageModel
    {
        InvoiceViewInit data;
        public InvoiceViewInit Data
        {
            get { return this.data; }
            set { this.data = value; RaisePropertyChanged(nameof(Data)); }
        }

        bool finishedLoading;
        public bool FinishedLoading
        {
            get { return this.finishedLoading; }
            set { this.finishedLoading = value; RaisePropertyChanged(nameof(FinishedLoading)); }
        }

        string pdfUri;
        public string PdfUri
        {
            get { return this.pdfUri; }
            set { this.pdfUri = value; RaisePropertyChanged(nameof(PdfUri)); }
        }

        double downloadProgress;
        public double DownloadProgress
        {
            get { return this.downloadProgress; }
            set { this.downloadProgress = value; RaisePropertyChanged(nameof(DownloadProgress)); }
        }

        public ICommand BackButtonCommand { get; protected set; }

        IBooking bookingService;

        public InvoiceViewModel(IBooking bookingService)
        {
            this.bookingService = bookingService;
            this.bookingService.DownloadProgressChanged += BookingService_DownloadProgressChanged;
            this.bookingService.DownloadCompleted += BookingService_DownloadCompleted;
            this.bookingService.DownloadFailed += BookingService_DownloadFailed;

            BackButtonCommand = new Command(() =>
            {
                App.MainNavigationContainer.PopPage(true, true);
            });
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // The 'as' cast leaves Data null for any other type, and the request made when the
            // view appears then throws.
            this.Data = initData as InvoiceViewInit;
        }

        protected async override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Requested again on every appearance; the file arrives through the event handlers,
            // not through this call's result.
            await bookingService.GetInvoice(data.Invoice.InvoiceNo.ToString());
        }

        private void BookingService_DownloadProgressChanged(object sender, DownloadProgress args)
        {
            // Fraction of bytes received; for example, 512 of 2048 gives 0.25.
            DownloadProgress = ((double)args.ReceivedSize) / ((double)args.TotalSize);
        }

        private void BookingService_DownloadFailed(object sender)
        {
            CoreMethods.DisplayAlert("Driven", "There was an error downloading your file, please try again", "Ok");
        }

        private void BookingService_DownloadCompleted(object sender, string fileName)
        {
            // The file name from the completion event is used as the PDF source, and PdfUri is set
            // before FinishedLoading.
            PdfUri = fileName;
            FinishedLoading = true;
        }


        /// <summary>
        /// Navigation payload: a project name and the invoice whose number is requested.
        /// </summary>
        public class InvoiceViewInit
        {
            public string ProjectName { get; set; }
            public Invoice Invoice { get; set; }
        }
    }
}
