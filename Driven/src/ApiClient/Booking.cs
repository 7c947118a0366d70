/*
 * Maps each booking operation to an action on the booking controller through the injected
 * IApiCallHandler. Request objects go as POST bodies and ids go as query parameters on GETs. None
 * of these calls is a login attempt, so each one initialises auth before sending. Nothing here
 * catches errors; they reach the caller as the handler's exceptions.
 */
using DashboardModels;
using Driven.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Driven.ApiClient
{
    /// <summary>
    /// Calls the "booking" controller; documents come back as streams.
    /// </summary>
    public class Booking : IBooking
    {
        IApiCallHandler apiCallHandler;

        public Booking(IApiCallHandler apiCallHandler)
        {
            this.apiCallHandler = apiCallHandler;
        }

        public async Task<BookingsWrapper> Retrieve(IAuth authService, GetBookingOptions bookingOptions)
        {
            // Retrieve and RetrieveCompleted send the same options object and differ only in the
            // action name.
            return await this.apiCallHandler.Post<BookingsWrapper>(authService, "booking", "retrieve", bookingOptions);
        }

        public async Task<BookingsWrapper> RetrieveCompleted(IAuth authService, GetBookingOptions bookingOptions)
        {
            return await this.apiCallHandler.Post<BookingsWrapper>(authService, "booking", "retrievecompleted", bookingOptions);
        }

        public async Task<FullBooking> RetrieveFullBooking(IAuth authService, int bookingId, string code = null)
        {
            // The id always goes in the query, and code is added only when given, giving
            // retrievefullbooking?id=42 or ?id=42&code=… .
            var parameters = new Dictionary<string, string> { { "id", bookingId.ToString() } };
            if (code != null)
            {
                parameters.Add("code", code);
            }

            return await this.apiCallHandler.Get<FullBooking>(authService, "booking", "retrievefullbooking", parameters);
        }

        public async Task<PricingResponse> GetPrices(IAuth authService, PricingRequest pricingRequest)
        {
            return await this.apiCallHandler.Post<PricingResponse>(authService, "booking", "getprices", pricingRequest);
        }

        public async Task<VoucherResponse> CheckVoucher(IAuth authService, VoucherRequest voucherRequest)
        {
            return await this.apiCallHandler.Post<VoucherResponse>(authService, "booking", "checkvoucher", voucherRequest);
        }

        public async Task<BookingSaveResult> MakeOrAmend(IAuth authService, BookingSave bookingSave)
        {
            return await this.apiCallHandler.Post<BookingSaveResult>(authService, "booking", "makeoramend", bookingSave);
        }

        public async Task<bool> CancelBooking(IAuth authService, int bookingId)
        {
            // Uses the yes/no Get; with ApiCallHandler, any reply body other than false counts as
            // a successful cancel.
            return await this.apiCallHandler.Get(authService, "booking", "cancelbooking", new Dictionary<string, string> { { "id", bookingId.ToString() } });
        }

        public async Task<List<Project>> RetrieveActiveProjects(IAuth authService)
        {
            // No parameters, so the URL holds only the controller and action.
            return await this.apiCallHandler.Get<List<Project>>(authService, "booking", "retrieveactiveprojects");
        }

        public async Task<List<Project>> RetrieveRecentProjects(IAuth authService)
        {
            return await this.apiCallHandler.Get<List<Project>>(authService, "booking", "retrieverecentprojects");
        }

        public async Task<Tuple<long?, Stream>> GetItinerary(IAuth authService, string documentId, string documentVersion)
        {
            // Both document id and version go in the query, and BuildUrl sends a null value as an
            // empty parameter. The tuple holds the content length, which may be null, and the open
            // body stream.
            return await this.apiCallHandler.GetStream(authService, "booking", "getitinerary", new Dictionary<string, string> { { "id", documentId }, { "version", documentVersion } });
        }

        public async Task<Tuple<long?, Stream>> GetInvoice(IAuth authService, string invoiceId)
        {
            return await this.apiCallHandler.GetStream(authService, "booking", "getinvoice", new Dictionary<string, string> { { "id", invoiceId } });
        }
    }
}
