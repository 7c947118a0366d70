/*
 * Contract for booking operations: listing current and completed bookings, fetching one booking in
 * full, pricing, voucher checks, saving or amending, cancelling, listing projects, and downloading
 * itinerary and invoice documents.
 */
using DashboardModels;
using Driven.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    public interface IBooking
    {
        Task<BookingsWrapper> Retrieve(IAuth authService, GetBookingOptions bookingOptions);

        Task<BookingsWrapper> RetrieveCompleted(IAuth authService, GetBookingOptions bookingOptions);

        /// <summary>
        /// code is optional and defaults to null.
        /// </summary>
        Task<FullBooking> RetrieveFullBooking(Driven.Service.IAuth authService, int bookingId, string code = null);

        Task<PricingResponse> GetPrices(IAuth authService, PricingRequest pricingRequest);

        Task<VoucherResponse> CheckVoucher(IAuth authService, VoucherRequest voucherRequest);

        Task<BookingSaveResult> MakeOrAmend(IAuth authService, BookingSave bookingSave);

        Task<bool> CancelBooking(IAuth authService, int bookingId);

        Task<List<Project>> RetrieveActiveProjects(IAuth authService);

        Task<List<Project>> RetrieveRecentProjects(IAuth authService);

        /// <summary>
        /// Returns the same nullable long and stream pair as IApiCallHandler.GetStream.
        /// </summary>
        Task<Tuple<long?, Stream>> GetItinerary(IAuth authService, string documentId, string documentVersion);

        Task<Tuple<long?, Stream>> GetInvoice(IAuth authService, string invoiceId);
    }
}
