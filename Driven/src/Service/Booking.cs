/*
 * Passes each booking call to the API client together with the auth service, so callers never
 * handle credentials. The active and recent project lists are kept after the first fetch and
 * returned until reload is true. Making, amending or cancelling a booking clears only the active
 * list. Itinerary and invoice documents go through Download, which streams them to disk and
 * reports through the three events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DashboardModels;
using Driven.Models;

namespace Driven.Service
{
    /// <summary>
    /// Booking calls with the session's auth; keeps the project lists until a reload is asked
    /// for, and saves documents to files in the "documents" folder under the app data folder.
    /// </summary>
    public class Booking : IBooking
    {
        /// <summary>
        /// Sent with each DownloadProgressChanged. When the server gives no length, TotalSize falls
        /// back to the bytes received so far and so equals ReceivedSize.
        /// </summary>
        public class DownloadProgress
        {
            public long ReceivedSize { get; set; }
            public long TotalSize { get; set; }
        }

        public event DownloadProgressChangedEventHandler DownloadProgressChanged;
        public event DownloadCompletedEventHandler DownloadCompleted;
        public event DownloadFailedEventHandler DownloadFailed;

        private readonly ApiClient.IBooking bookingClient;
        private readonly IAuth authService;
        /// <summary>
        /// Null means not fetched yet or cleared, and the next retrieve then calls the server.
        /// </summary>
        private List<Project> activeProjectsCache;
        private List<Project> recentProjectsCache;

        public Booking(ApiClient.IBooking client, IAuth authService)
        {
            this.bookingClient = client;
            this.authService = authService;
        }

        public Task<BookingsWrapper> Retrieve(GetBookingOptions bookingOptions)
        {
            return bookingClient.Retrieve(authService, bookingOptions);
        }

        public Task<BookingsWrapper> RetrieveCompleted(GetBookingOptions bookingOptions)
        {
            return bookingClient.RetrieveCompleted(authService, bookingOptions);
        }

        public Task<FullBooking> RetrieveFullBooking(int bookingId, string code = null)
        {
            return bookingClient.RetrieveFullBooking(authService, bookingId, code);
        }

        public Task<PricingResponse> GetPrices(PricingRequest booking)
        {
            return bookingClient.GetPrices(authService, booking);
        }

        public Task<VoucherResponse> CheckVoucher(VoucherRequest voucherRequest)
        {
            return bookingClient.CheckVoucher(authService, voucherRequest);
        }

        public async Task<BookingSaveResult> MakeOrAmend(BookingSave bookingSave)
        {
            BookingSaveResult result = await bookingClient.MakeOrAmend(authService, bookingSave);
            // A new or changed booking may belong to a project.
            activeProjectsCache = null;
            return result;
        }

        public async Task<bool> CancelBooking(int bookingId)
        {
            bool result = await bookingClient.CancelBooking(authService, bookingId);
            // Cancelling clears the active list just as making or amending does; the recent list
            // stays as it was.
            activeProjectsCache = null;
            return result;
        }

        public async Task<List<Project>> RetrieveActiveProjects(bool reload = false)
        {
            // If the fetch throws, the assignment never runs and the old cache is kept. A null
            // result leaves the cache empty, so the next call fetches again.
            if (reload || activeProjectsCache == null)
            {
                activeProjectsCache = await bookingClient.RetrieveActiveProjects(authService);
            }

            return activeProjectsCache;
        }

        public async Task<List<Project>> RetrieveRecentProjects(bool reload = false)
        {
            if (reload || recentProjectsCache == null)
            {
                recentProjectsCache = await bookingClient.RetrieveRecentProjects(authService);
            }

            return recentProjectsCache;
        }

        public Task<string> GetItinerary(string documentId, string documentVersion)
        {
            // The id and version go into the name, so each version gets its own file; downloading
            // the same version again overwrites it.
            return Download(() => bookingClient.GetItinerary(authService, documentId, documentVersion), $"itinerary-{documentId}-{documentVersion}.pdf");
        }

        public Task<string> GetInvoice(string invoiceId)
        {
            return Download(() => bookingClient.GetInvoice(authService, invoiceId), $"invoice-{invoiceId}.pdf");
        }

        /// <summary>
        /// Copies the document stream to a file, raising DownloadProgressChanged as it goes, then
        /// DownloadCompleted with the file's path; any failure raises DownloadFailed and gives null.
        /// </summary>
        private async Task<string> Download(Func<Task<Tuple<long?, Stream>>> request, string fileName)
        {
            try
            {
                string folder = Path.Combine(CacheStorage.AppDataFolder, "documents");
                // Splitting on invalid file-name characters and rejoining drops them, so "a/b" in
                // an id becomes "ab".
                string path = Path.Combine(folder, string.Concat(fileName.Split(Path.GetInvalidFileNameChars())));
                // Creates the folder if it is missing and does nothing when it already exists.
                Directory.CreateDirectory(folder);

                // Item1 is the content length when known and Item2 is the content stream.
                Tuple<long?, Stream> response = await request();
                using (Stream source = response.Item2)
                using (FileStream target = File.Create(path))
                {
                    // Reads 16384 bytes at a time, and a progress event follows every chunk
                    // written.
                    byte[] buffer = new byte[16384];
                    long received = 0;
                    int read;
                    while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await target.WriteAsync(buffer, 0, read);
                        received += read;
                        // For a 40000-byte document where each read fills the buffer, events
                        // report 16384, 32768 and then 40000, each out of 40000.
                        DownloadProgressChanged?.Invoke(this, new DownloadProgress { ReceivedSize = received, TotalSize = response.Item1 ?? received });
                    }
                }

                // Raised only after both streams are disposed, so the file is fully written when
                // listeners open it.
                DownloadCompleted?.Invoke(this, path);
                return path;
            }
            catch (Exception ex)
            {
                Logger.AddException(ex, LogLevel.Error);
                DownloadFailed?.Invoke(this);
                return null;
            }
        }
    }
}
