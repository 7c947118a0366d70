// Part of the booking-server stand-in (DashboardApi): the booking/* routes: prices, bookings, vouchers, projects and their documents.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DashboardModels;
using Microsoft.AspNetCore.Mvc;

namespace DashboardApi
{
    public class BookingController : ApiController
    {
        public BookingController(State state) : base(state)
        {
        }

        // Active: booked for today or later; completed: before today.
        [Access(AccessLevel.Client)]
        public BookingsWrapper Retrieve([FromBody] GetBookingOptions options)
        {
            return Page(options, b => b.BookedFor >= DateTime.Today);
        }

        [Access(AccessLevel.Client)]
        public BookingsWrapper RetrieveCompleted([FromBody] GetBookingOptions options)
        {
            return Page(options, b => b.BookedFor < DateTime.Today);
        }

        // The booker may open any of theirs; anyone holding the booking's unique code (a tracking link) may open it.
        public ActionResult<FullBooking> RetrieveFullBooking(int id, string code = null)
        {
            var booking = State.FindBooking(id);
            if (booking != null && code != null && string.Equals(booking.UniqueCode, code.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return booking;
            }
            if (Account == null)
            {
                return StatusCode(403);
            }
            return booking != null && booking.BookerId == Account.Profile.ClientContactId ? booking : NotFound();
        }

        public PricingResponse GetPrices([FromBody] PricingRequest request)
        {
            var response = new PricingResponse { Validation = new PricingValidationResponse(), Vehicles = new List<PricingDetail>(), Guid = Guid.NewGuid().ToString() };
            var stops = new[] { request?.Pickup }.Concat((request?.Waypoints ?? new List<WaypointSave>()).OrderBy(w => w.SequenceNo)).Append(request?.Dropoff)
                .Where(w => w != null).Select(State.StopLocation).Where(l => l != null && l.HasCoordinates).ToList();
            if (stops.Count < 2)
            {
                response.Validation = new PricingValidationResponse { Error = true, Message = "Please choose a pickup and a drop-off." };
                return response;
            }
            if (!request.IsASAP && request.PickupDateTime < DateTime.Now.AddMinutes(-5))
            {
                response.Validation = new PricingValidationResponse { Error = true, Message = "The pickup time is in the past." };
                return response;
            }
            double km = request.ShortestMetres > 0 ? request.ShortestMetres / 1000.0 : RouteKm(stops);
            response.VehicleToken = response.Guid;
            response.Vehicles = State.VehicleClasses.Select(v => State.Price(v, km, response.Guid + ":" + v.Id)).ToList();
            var tooSoon = State.VehicleClasses.Where(v => !request.IsASAP && request.PickupDateTime < DateTime.Now.AddMinutes(v.PrebookMinutes)).ToList();
            if (tooSoon.Count > 0)
            {
                response.Validation = new PricingValidationResponse { Warning = true, Message = $"{string.Join(", ", tooSoon.Select(v => v.Name))} need more notice before pickup." };
            }
            State.Quotes[response.Guid] = response;
            return response;
        }

        // null when the code is unknown or not valid on the pickup date. The discount figures are the amounts
        // taken off the sub-total, the tax and the total, as makeoramend takes them off the price.
        public VoucherResponse CheckVoucher([FromBody] VoucherRequest request)
        {
            var voucher = State.FindVoucher(request?.VoucherCode, request?.PickupWhen ?? DateTime.Now);
            if (voucher == null)
            {
                return null;
            }
            decimal subTotal = Math.Round(request.Value * (100 - voucher.DiscountPercent) / 100, 2);
            decimal amount = request.Value - subTotal;
            decimal tax = request.Tax ? Math.Round(request.Value * State.Settings.TaxRate / 100, 2) - Math.Round(subTotal * State.Settings.TaxRate / 100, 2) : 0;
            return new VoucherResponse
            {
                VoucherCode = voucher.Code,
                DiscountPercent = voucher.DiscountPercent,
                DiscountAmount = amount,
                DiscountSubTotal = amount,
                DiscountTax = tax,
                DiscountTotal = amount + tax
            };
        }

        // ReservationId > 0 amends that booking (same id and code); otherwise a new booking is made.
        [Access(AccessLevel.Client)]
        public ActionResult<BookingSaveResult> MakeOrAmend([FromBody] BookingSave save)
        {
            var stops = save?.Waypoints?.OrderBy(w => w.SequenceNo).ToList();
            var vehicleClass = State.VehicleClasses.FirstOrDefault(v => v.Id == save?.VehicleClassId);
            if (stops == null || stops.Count < 2 || stops.Any(w => State.StopLocation(w) == null) || vehicleClass == null)
            {
                return BadRequest("A booking needs a pickup, a drop-off and a vehicle class.");
            }
            StoredBooking booking;
            bool amend = save.ReservationId > 0;
            if (amend)
            {
                booking = State.FindBooking(save.ReservationId);
                if (booking == null || booking.BookerId != Account.Profile.ClientContactId)
                {
                    return NotFound();
                }
                if (booking.Canceled || booking.BookedFor < DateTime.Now)
                {
                    return BadRequest("This booking can no longer be changed.");
                }
            }
            else
            {
                int id = State.NextId(State.Bookings.Select(b => b.BookingId));
                var driver = State.Drivers.Count == 0 ? null : State.Drivers[id % State.Drivers.Count];
                booking = new StoredBooking
                {
                    BookingId = id,
                    UniqueCode = State.RandomCode(6),
                    Created = DateTime.Now,
                    BookerId = Account.Profile.ClientContactId,
                    CanCancel = true,
                    ShowDetails = true,
                    UseNewTrackingAPI = State.Settings.UseNewTrackingAPI,
                    Access = BookingAccess.ReadWrite,
                    DriverId = driver?.Id ?? 0,
                    Driver = driver == null ? null : new Driver { Name = driver.Name, PhoneNumber = driver.PhoneNumber, LicenseNumber = driver.LicenseNumber },
                    Vehicle = driver?.Vehicle,
                    IsAllocated = driver != null
                };
                State.Bookings.Add(booking);
            }

            var waypoints = stops.Select((w, i) =>
            {
                var waypoint = (Waypoint)w;
                waypoint.SequenceNo = i + 1;
                waypoint.Location = State.StopLocation(w);
                waypoint.IsPickup = i == 0;
                waypoint.Description = string.IsNullOrEmpty(w.Description) ? waypoint.Address?.AddressList?.FirstOrDefault() ?? waypoint.Airport?.FullName : w.Description;
                return waypoint;
            }).ToList();
            var passengers = save.Passengers?.Count > 0 ? save.Passengers
                : Account.Passengers.Where(p => p.ClientContactId == Account.Profile.ClientContactId).Select(p => (BookingPassenger)p).ToList();
            var lead = passengers.FirstOrDefault(p => p.IsLead) ?? passengers.FirstOrDefault();

            var quote = save.PricingReference?.Guid != null && State.Quotes.TryGetValue(save.PricingReference.Guid, out var q) ? q : null;
            var price = quote?.Vehicles.FirstOrDefault(v => v.VehicleClassId == vehicleClass.Id)
                ?? State.Price(vehicleClass, RouteKm(waypoints.Select(w => w.Location).ToList()), booking.BookingId.ToString());
            var voucher = State.FindVoucher(save.VoucherCode, waypoints[0].Time);
            if (voucher != null)
            {
                price = State.Copy(price);
                price.SubTotal = price.LocalSubTotal = Math.Round(price.SubTotal * (100 - voucher.DiscountPercent) / 100, 2);
                price.Tax = price.LocalTax = Math.Round(price.SubTotal * price.TaxRate / 100, 2);
                price.Total = price.LocalTotal = price.SubTotal + price.Tax;
            }

            booking.Waypoints = waypoints;
            booking.BookedFor = waypoints[0].IsAsap || waypoints[0].Time == default ? (save.BookedFor == default ? DateTime.Now.AddMinutes(15) : save.BookedFor) : waypoints[0].Time;
            booking.VehicleClassId = vehicleClass.Id;
            booking.LocationId = save.VehicleLocationId != 0 ? save.VehicleLocationId : State.Settings.LocationId;
            booking.LocationName = State.Settings.LocationName;
            booking.YourReference = save.ClientRefNoCd;
            booking.Passengers = passengers;
            booking.PassengerName = lead == null ? null : $"{lead.FirstName} {lead.SecondName}".Trim();
            booking.PassengerMobile = lead?.MobileNumber ?? lead?.PhoneNumber;
            booking.Nameboard = save.Nameboard;
            booking.PricingDetail = price;
            booking.PricingReference = save.PricingReference ?? new PricingReference { Guid = quote?.Guid };
            booking.PaymentOption = save.ClientContactPaymentOption;
            booking.SpecialInstructions = string.IsNullOrWhiteSpace(save.SpecialInstruction) ? new List<string>() : new List<string> { save.SpecialInstruction };
            booking.VoucherCode = voucher?.Code;
            booking.BillingRefsLater = save.BillingReferencesLater;
            booking.BillingRefData = new[] { save.L1CPData, save.L2CPData, save.L3CPData, save.L4CPData, save.L5CPData, save.L6CPData }
                .Zip(new[] { save.L1CPDataId, save.L2CPDataId, save.L3CPDataId, save.L4CPDataId, save.L5CPDataId, save.L6CPDataId }, (data, dataId) => new BillingReferenceData { Data = data, DataId = dataId })
                .Select((r, i) => { r.Position = i + 1; return r; }).Where(r => !string.IsNullOrEmpty(r.Data) || r.DataId != 0).ToList();
            booking.Guid = save.Guid != Guid.Empty ? save.Guid.ToString() : booking.Guid ?? Guid.NewGuid().ToString();

            State.Log($"Booking {booking.BookingId} {(amend ? "amended" : "made")} for {Account.Email}: {booking.BookedFor:yyyy-MM-dd HH:mm}, {vehicleClass.Name}, {price.CurrencySymbol}{price.Total}; track at driven://track/{booking.BookingId}/{booking.UniqueCode}");
            return new BookingSaveResult
            {
                Id = booking.BookingId,
                UniqueCode = booking.UniqueCode,
                ConfirmationMessage = new BookingConfirmationMessage
                {
                    DisplayMessage = true,
                    Message = amend ? $"Booking {booking.BookingId} has been amended." : $"Booking {booking.BookingId} is confirmed for {booking.BookedFor:dd MMM yyyy HH:mm}. Your tracking code is {booking.UniqueCode}."
                }
            };
        }

        [Access(AccessLevel.Client)]
        public bool CancelBooking(int id)
        {
            var booking = State.FindBooking(id);
            if (booking == null || booking.BookerId != Account.Profile.ClientContactId || booking.Canceled || !booking.CanCancel || booking.BookedFor < DateTime.Now)
            {
                return false;
            }
            booking.Canceled = true;
            booking.CanCancel = false;
            State.Log($"Booking {id} cancelled by {Account.Email}");
            return true;
        }

        [Access(AccessLevel.Client)]
        public List<Project> RetrieveActiveProjects()
        {
            return Projects(p => p.EndDate >= DateTime.Today);
        }

        [Access(AccessLevel.Client)]
        public List<Project> RetrieveRecentProjects()
        {
            return Projects(p => p.EndDate < DateTime.Today && p.EndDate >= DateTime.Today.AddDays(-90));
        }

        [Access(AccessLevel.Client)]
        public IActionResult GetItinerary(string id, string version = null)
        {
            var itinerary = MyProjects().SelectMany(p => p.Itineraries ?? new List<Itinerary>())
                .FirstOrDefault(i => i.DocumentId == id && (string.IsNullOrEmpty(version) || i.Version == version));
            // The PDF is generated on each call from the itinerary's description and version; no
            // stored itinerary file is served, and GetInvoice does the same with the invoice
            // number.
            return itinerary == null ? NotFound() : File(Pdf($"Itinerary: {itinerary.Description} (version {itinerary.Version})"), "application/pdf");
        }

        [Access(AccessLevel.Client)]
        public IActionResult GetInvoice(string id)
        {
            var invoice = MyProjects().SelectMany(p => p.Invoices ?? new List<Invoice>()).FirstOrDefault(i => i.InvoiceNo.ToString() == id);
            return invoice == null ? NotFound() : File(Pdf($"Invoice {invoice.InvoiceNo}"), "application/pdf");
        }

        private BookingsWrapper Page(GetBookingOptions options, Func<StoredBooking, bool> filter)
        {
            options = options ?? new GetBookingOptions();
            IEnumerable<StoredBooking> mine = State.Bookings.Where(b => b.BookerId == Account.Profile.ClientContactId).Where(filter);
            switch (options.OrderOn)
            {
                case GetBookingOptions.Order.BookingID:
                    mine = mine.OrderBy(b => b.BookingId);
                    break;
                case GetBookingOptions.Order.PassengerName:
                    mine = mine.OrderBy(b => b.PassengerName);
                    break;
                default:
                    mine = mine.OrderBy(b => b.BookedFor);
                    break;
            }
            var list = options.OrderOnMode == GetBookingOptions.OrderMode.Descending ? mine.Reverse().ToList() : mine.ToList();
            int size = State.Settings.PageSize;
            int page = Math.Max(1, options.PageNumber);
            return new BookingsWrapper
            {
                Bookings = list.Skip((page - 1) * size).Take(size).Cast<Booking>().ToList(),
                PageNumber = page,
                PageCount = Math.Max(1, (list.Count + size - 1) / size)
            };
        }

        private IEnumerable<Project> MyProjects()
        {
            return Account.CanSeeProjects ? State.Projects.Where(p => Account.ProjectIds.Contains(p.ProjectId)) : Enumerable.Empty<Project>();
        }

        private List<Project> Projects(Func<Project, bool> filter)
        {
            return MyProjects().Where(filter).OrderBy(p => p.StartDate).Select(State.BuildProject).ToList();
        }

        private double RouteKm(List<Location> stops)
        {
            double km = 0;
            for (int i = 1; i < stops.Count; i++)
            {
                km += State.RoadKm(stops[i - 1], stops[i]);
            }
            return km;
        }

        // A one-page A4 PDF with one line of text.
        private static byte[] Pdf(string title)
        {
            string text = title.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            string content = $"BT /F1 18 Tf 56 770 Td ({text}) Tj ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                $"<< /Length {Encoding.ASCII.GetByteCount(content)} >>\nstream\n{content}\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
