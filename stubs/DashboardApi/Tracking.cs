// Part of the booking-server stand-in (DashboardApi): the tracking feeds (WebSocket and server-sent events), the dispatch stand-in
// that moves the driver along a booking's stops, the driver photo and the terms page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DashboardModels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using Tracking = RabbitMQModel.Tracking;

namespace DashboardApi
{
    public class DispatchStep
    {
        public Location Position;
        public string Status;
        public int Stop;
        public bool Arrived;
        public bool Departed;
    }

    // One booking's drive, from the first tracking connection on: a step every TrackingStepSeconds,
    // en route to the pickup, arrived, on board, on to each stop, dropped at the last.
    public class DispatchRun
    {
        public StoredBooking Booking;
        public DriverInfo Driver;
        public List<Waypoint> Stops;
        public List<DispatchStep> Plan = new List<DispatchStep>();
        public DateTime Start;
        public double StepSeconds;
        public State State;

        public DispatchRun(State state, StoredBooking booking)
        {
            State = state;
            Booking = booking;
            Driver = state.Drivers.FirstOrDefault(d => d.Id == booking.DriverId);
            Stops = booking.Waypoints.OrderBy(w => w.SequenceNo).Where(w => State.StopLocation(w)?.HasCoordinates == true).ToList();
            StepSeconds = state.Settings.TrackingStepSeconds;
            var stops = Stops.Select(State.StopLocation).ToList();
            var start = new Location(stops[0].Latitude + 0.01m, stops[0].Longitude - 0.015m);
            for (int k = 0; k < 3; k++)
            {
                Plan.Add(new DispatchStep { Position = Lerp(start, stops[0], k / 3m), Status = "En-route" });
            }
            for (int i = 0; i < stops.Count; i++)
            {
                for (int k = 1; i > 0 && k < 3; k++)
                {
                    Plan.Add(new DispatchStep { Position = Lerp(stops[i - 1], stops[i], k / 3m), Status = "POB", Stop = i });
                }
                bool last = i == stops.Count - 1;
                Plan.Add(new DispatchStep { Position = stops[i], Status = last ? "Dropped" : "Arrived", Stop = i, Arrived = true });
                if (!last)
                {
                    Plan.Add(new DispatchStep { Position = stops[i], Status = "POB", Stop = i, Arrived = true, Departed = true });
                }
            }
        }

        private static Location Lerp(Location a, Location b, decimal t)
        {
            return new Location(Math.Round(a.Latitude + (b.Latitude - a.Latitude) * t, 6), Math.Round(a.Longitude + (b.Longitude - a.Longitude) * t, 6));
        }

        public int StepAt(DateTime now)
        {
            return Math.Max(0, Math.Min(Plan.Count - 1, (int)((now - Start).TotalSeconds / StepSeconds)));
        }

        public DateTime TimeOf(int step)
        {
            return Start.AddSeconds(step * StepSeconds);
        }

        public DateTime? When(int stop, bool departed, int step)
        {
            int at = Plan.FindIndex(s => s.Stop == stop && (departed ? s.Departed : s.Arrived));
            return at >= 0 && at <= step ? TimeOf(at) : (DateTime?)null;
        }

        public bool BeforePickup(int step)
        {
            return When(0, false, step) == null;
        }

        public double EtaSeconds(int step)
        {
            return State.DurationSeconds(State.RoadKm(Plan[step].Position, State.StopLocation(Stops[0])));
        }

        public Tracking.TrackerStatus TrackerStatus(int step)
        {
            var s = Plan[step];
            return s.Status == "Dropped" ? Tracking.TrackerStatus.Clear : s.Status == "Arrived" ? Tracking.TrackerStatus.OnSite
                : s.Status == "POB" ? Tracking.TrackerStatus.POB : Tracking.TrackerStatus.EnRoute;
        }

        public Tracking.Location DriverLocation(int step)
        {
            var p = Plan[step].Position;
            return new Tracking.Location((double)p.Latitude, (double)p.Longitude, 5, TimeOf(step), TimeOf(step).ToUniversalTime());
        }
    }

    public static class TrackingFeeds
    {
        public static readonly byte[] BlankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGM4AwAAzgDN1GaQsAAAAABJRU5ErkJggg==");

        private const string TermsHtml = "<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n<title>Terms and conditions</title>\n</head>\n<body>\n"
            + "<header>Chauffeur Service</header>\n<div class=\"menu-bar\">Home | Book | Contact</div>\n<div class=\"main\">\n<h1>Terms and conditions</h1>\n"
            + "<p>1. Bookings are accepted subject to vehicle availability.</p>\n<p>2. Cancellations made less than two hours before pickup may be charged in full.</p>\n"
            + "<p>3. Waiting time beyond the free period is charged at the published rate.</p>\n</div>\n<footer>&copy; Chauffeur Service</footer>\n</body>\n</html>\n";

        public static void Map(WebApplication app, State state)
        {
            app.MapGet("/tracking/sse", (HttpContext context, int max, int id, string code) => ServerSentEvents(context, state, max, id, code));
            app.Map("/tracking/ws", (HttpContext context, int id, string code) => WebSocketFeed(context, state, id, code));
            app.MapGet("/driver/photo/{id}", () => Results.Bytes(BlankPng, "image/png"));
            app.MapGet("/pages/terms-and-conditions", () => Results.Content(TermsHtml, "text/html; charset=utf-8"));
        }

        private static DispatchRun Begin(State state, int bookingId, string code)
        {
            state.Gate.Wait();
            try
            {
                var booking = state.FindBooking(bookingId);
                if (booking == null || !string.Equals(booking.UniqueCode, code, StringComparison.OrdinalIgnoreCase)
                    || booking.Waypoints == null || !booking.Waypoints.Any(w => State.StopLocation(w)?.HasCoordinates == true))
                {
                    return null;
                }
                var run = new DispatchRun(state, booking);
                if (!state.TrackingRuns.TryGetValue(bookingId, out run.Start))
                {
                    // The driver set off a step before the first look, so the trail has a start.
                    run.Start = state.TrackingRuns[bookingId] = DateTime.Now.AddSeconds(-run.StepSeconds);
                    state.Log($"Dispatch: {booking.Driver?.Name ?? "a driver"} is en route to booking {bookingId}");
                }
                return run;
            }
            finally
            {
                state.Gate.Release();
            }
        }

        private static CancellationTokenSource Lifetime(HttpContext context)
        {
            var stopping = context.RequestServices.GetRequiredService<IHostApplicationLifetime>().ApplicationStopping;
            return CancellationTokenSource.CreateLinkedTokenSource(context.RequestAborted, stopping);
        }

        private static TimeSpan Poll(DispatchRun run)
        {
            return TimeSpan.FromSeconds(Math.Min(1, run.StepSeconds / 2));
        }

        // Data of each event is one JSON object, with the fields TrackingSSE reads.
        private static async Task ServerSentEvents(HttpContext context, State state, int minutes, int bookingId, string code)
        {
            var run = Begin(state, bookingId, code);
            if (run == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            context.Response.ContentType = "text/event-stream";
            context.Response.Headers.CacheControl = "no-cache";
            using (var cts = Lifetime(context))
            using (state.TrackingLine.Token.Register(context.Abort))
            {
                cts.CancelAfter(TimeSpan.FromMinutes(Math.Max(1, minutes)));
                async Task Send(object data)
                {
                    await context.Response.WriteAsync("data: " + JsonConvert.SerializeObject(data) + "\n\n", cts.Token);
                    await context.Response.Body.FlushAsync(cts.Token);
                }
                try
                {
                    // The stop the driver heads for: the pickup until the passenger is on board, then the drop-off.
                    int sent = run.StepAt(DateTime.Now);
                    bool onBoard = run.When(0, true, sent) != null;
                    var stop = onBoard ? run.Stops[run.Stops.Count - 1] : run.Stops[0];
                    var location = State.StopLocation(stop);
                    await Send(new { source = "initialisation", type = "driver", message = "address", lat = location.Latitude, lon = location.Longitude, addresstext = stop.Description, isdropoff = onBoard });
                    var position = run.Plan[sent].Position;
                    await Send(new
                    {
                        source = "initialisation", type = "driver", message = "gps found",
                        driver = run.Booking.Driver?.Name, pco = run.Booking.Driver?.LicenseNumber, number = run.Booking.Driver?.PhoneNumber,
                        vehicleReg = run.Booking.Vehicle?.Registration, vehicle = $"{run.Driver?.VehicleMake} {run.Booking.Vehicle?.Model}".Trim(),
                        id = run.Booking.DriverId, status = run.Plan[sent].Status, eta = run.BeforePickup(sent), etaSeconds = run.EtaSeconds(sent), Lat = position.Latitude, Lon = position.Longitude
                    });
                    while (true)
                    {
                        await Task.Delay(Poll(run), cts.Token);
                        int step = run.StepAt(DateTime.Now);
                        if (step != sent)
                        {
                            sent = step;
                            position = run.Plan[step].Position;
                            bool before = run.BeforePickup(step);
                            await Send(new
                            {
                                source = "rename", status = run.Plan[step].Status, eta = before ? "true" : "false",
                                etaLocalTime = DateTime.Now.AddSeconds(run.EtaSeconds(step)).ToString("yyyyMMddHHmmss"), Lat = position.Latitude, Lon = position.Longitude
                            });
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                }
            }
        }

        // Text frames "<type>;<json>" as TrackingWebSockets splits them; a ';' inside the JSON would cut it, so none is sent.
        private static async Task WebSocketFeed(HttpContext context, State state, int bookingId, string code)
        {
            if (!context.WebSockets.IsWebSocketRequest)
            {
                context.Response.StatusCode = 400;
                return;
            }
            var run = Begin(state, bookingId, code);
            if (run == null)
            {
                context.Response.StatusCode = 404;
                return;
            }
            using (var socket = await context.WebSockets.AcceptWebSocketAsync())
            using (var cts = Lifetime(context))
            using (state.TrackingLine.Token.Register(context.Abort))
            {
                async Task Send(string type, object payload)
                {
                    var bytes = Encoding.UTF8.GetBytes(type + ";" + JsonConvert.SerializeObject(payload).Replace(';', ','));
                    await socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, cts.Token);
                }
                var receiving = Task.Run(async () =>
                {
                    var buffer = new byte[1024];
                    try
                    {
                        while ((await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cts.Token)).MessageType != WebSocketMessageType.Close)
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }
                    cts.Cancel();
                });
                try
                {
                    int sent = -1;
                    while (true)
                    {
                        int step = run.StepAt(DateTime.Now);
                        if (step != sent)
                        {
                            var now = run.Plan[step];
                            var before = sent < 0 ? null : run.Plan[sent];
                            if (before == null)
                            {
                                await Send("booking", BookingMessage(run, step));
                                await Send("trackingMainFeed", Enumerable.Range(0, step + 1).Select(k => new CutdownTrackingData
                                {
                                    Location = new CutdownLocation { Latitude = (double)run.Plan[k].Position.Latitude, Longitude = (double)run.Plan[k].Position.Longitude, DateTimeUtc = run.TimeOf(k).ToUniversalTime() }
                                }).ToList());
                            }
                            else
                            {
                                await Send("tracking", new Tracking.TrackingData
                                {
                                    Guid = Guid.NewGuid().ToString(), BookingId = bookingId, BookingSite = "LON", UniqueSite = "LON", UniqueId = bookingId,
                                    Location = run.DriverLocation(step), Accuracy = 5
                                });
                                if (now.Status != before.Status || now.Stop != before.Stop || now.Arrived != before.Arrived || now.Departed != before.Departed)
                                {
                                    await Send("status", new Tracking.StatusUpdate
                                    {
                                        HandsetId = "H" + run.Booking.DriverId, BookingId = bookingId, Status = run.TrackerStatus(step),
                                        LocalDateTime = DateTimeOffset.Now, UtcDateTime = DateTime.UtcNow
                                    });
                                    await Send("booking", BookingMessage(run, step));
                                }
                            }
                            if (run.BeforePickup(step))
                            {
                                await Send("eta", EtaMessage(run, step));
                            }
                            sent = step;
                        }
                        await Task.Delay(Poll(run), cts.Token);
                    }
                }
                catch (Exception e) when (e is OperationCanceledException || e is WebSocketException)
                {
                }
                try
                {
                    await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                }
                catch (Exception)
                {
                }
                await receiving;
            }
        }

        private static Tracking.EtaUpdate EtaMessage(DispatchRun run, int step)
        {
            double seconds = run.EtaSeconds(step);
            return new Tracking.EtaUpdate
            {
                HandsetId = "H" + run.Booking.DriverId,
                BookingSite = "LON",
                BookingId = run.Booking.BookingId,
                EtaSeconds = seconds,
                Due = seconds < 60,
                SequenceNo = 1,
                ETALocal = DateTime.Now.AddSeconds(seconds),
                ETAUtc = DateTime.UtcNow.AddSeconds(seconds),
                LastUpdatedLocal = DateTime.Now,
                LastUpdatedUtc = DateTime.UtcNow
            };
        }

        private static Tracking.Booking BookingMessage(DispatchRun run, int step)
        {
            var b = run.Booking;
            return new Tracking.Booking
            {
                Id = b.BookingId,
                VehicleClass = run.State.VehicleClasses.FirstOrDefault(v => v.Id == b.VehicleClassId)?.Name,
                VehicleColour = b.Vehicle?.Colour,
                VehicleMake = run.Driver?.VehicleMake,
                VehicleModel = b.Vehicle?.Model,
                VehicleReg = b.Vehicle?.Registration,
                PCOLicenseNumber = b.Driver?.LicenseNumber,
                DriverId = b.DriverId,
                DriverName = b.Driver?.Name,
                DriverNumber = b.Driver?.PhoneNumber,
                DriverLocation = run.DriverLocation(step),
                DriverLocationLocal = run.TimeOf(step),
                DriverLocationUTC = run.TimeOf(step).ToUniversalTime(),
                Enroute = run.Start,
                POB = run.When(0, true, step),
                SitePrefix = "LON",
                TrackerId = b.DriverId,
                UniqueCode = b.UniqueCode,
                EtaUpdate = run.BeforePickup(step) ? EtaMessage(run, step) : null,
                Waypoints = run.Stops.Select((w, i) => new Tracking.Waypoint
                {
                    SequenceNo = w.SequenceNo,
                    AtTime = w.Time,
                    ScheduledTime = w.Time,
                    Description = w.Description,
                    Location = new Tracking.WaypointLocation((double)State.StopLocation(w).Latitude, (double)State.StopLocation(w).Longitude),
                    Arrived = run.When(i, false, step),
                    Departed = run.When(i, true, step)
                }).ToList()
            };
        }
    }
}
