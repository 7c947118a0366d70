/*
 * Shows an itinerary PDF that IBooking downloads each time the view appears, identified by the
 * document id and version taken from the Init payload. The constructor subscribes to the service's
 * progress, completion and failure events, and these drive the page state. Progress becomes a 0 to
 * 1 fraction, completion sets PdfUri to the downloaded file name and then FinishedLoading, and
 * failure shows an alert. Init must run with an ItineraryViewInit before the view appears.
 */
using System;
using System.Windows.Input;
using Driven.Service;
using Driven.ResX;
using FreshMvvm;
using Xamarin.Forms;
using DashboardModels;

namespace Driven.PageModels
{
    public class ItineraryViewModel : FreshBasePageModel
    {
        string projectName;
        public string ProjectName
        {
            get { return this.projectName; }
            set { this.projectName = value; RaisePropertyChanged(nameof(ProjectName)); }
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

        Itinerary itinerary;

        public ICommand BackButtonCommand { get; protected set; }

        IBooking bookingService;

        public ItineraryViewModel(IBooking bookingService)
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

            // The 'as' cast yields null for any other type, and the next line then throws.
            var data = initData as ItineraryViewInit;
            this.ProjectName = data.ProjectName;
            // Kept private; ViewIsAppearing needs its DocumentId and Version.
            this.itinerary = data.Itinerary;
        }

        protected async override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Requested again on every appearance; the file arrives through the event handlers,
            // not through this call's result.
            await bookingService.GetItinerary(this.itinerary.DocumentId, this.itinerary.Version);
        }

        private void BookingService_DownloadProgressChanged(object sender, Service.Booking.DownloadProgress args)
        {
            // Fraction of bytes received; for example, 1000 of 4000 gives 0.25.
            DownloadProgress = ((double)args.ReceivedSize) / ((double)args.TotalSize);
        }

        private void BookingService_DownloadFailed(object sender)
        {
            CoreMethods.DisplayAlert("Driven", "There was an error downloading your file, please try again", "Ok");
        }

        private void BookingService_DownloadCompleted(object sender, string fileName)
        {
            // PdfUri is set before FinishedLoading, so the file name is already in place when
            // loading is reported done.
            PdfUri = fileName;
            FinishedLoading = true;
        }


        /// <summary>
        /// Navigation payload: the title to display and the itinerary whose document is downloaded.
        /// </summary>
        public class ItineraryViewInit
        {
            public string ProjectName { get; set; }
            public Itinerary Itinerary { get; set; }
        }
    }
}
