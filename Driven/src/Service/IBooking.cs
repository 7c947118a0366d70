/*
 * Booking service contract. It lists current and completed bookings, fetches one booking in full
 * with an optional code, prices a booking, checks vouchers, makes or amends a booking, and cancels
 * one. It also reads active and recent projects, which can be forced to reload, and fetches
 * itinerary and invoice documents by id. Three events report download progress, completion with a
 * file name, and failure.
 */
using DashboardModels;
using Driven.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Driven.Service
{
    public interface IBooking
    {

        event DownloadProgressChangedEventHandler DownloadProgressChanged;

        event DownloadCompletedEventHandler DownloadCompleted;

        event DownloadFailedEventHandler DownloadFailed;

        Task<BookingsWrapper> Retrieve(GetBookingOptions bookingOptions);

        Task<BookingsWrapper> RetrieveCompleted(GetBookingOptions bookingOptions);

		Task<FullBooking> RetrieveFullBooking ( int bookingId, string code = null );

        Task<PricingResponse> GetPrices(PricingRequest booking);

        Task<VoucherResponse> CheckVoucher(VoucherRequest voucherRequest);

        Task<BookingSaveResult> MakeOrAmend(BookingSave bookingSave);

        Task<bool> CancelBooking(int bookingId);

        Task<List<Project>> RetrieveActiveProjects(bool reload = false);

        Task<List<Project>> RetrieveRecentProjects(bool reload = false);

        Task<string> GetItinerary(string documentId, string documentVersion);

        Task<string> GetInvoice(string invoiceId);
    }
}
