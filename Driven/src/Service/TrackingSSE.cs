/*
 * Subscribes to a server-sent event stream for one booking and turns each JSON message into events
 * that update a tracking map and the driver's details. Start builds the stream URL from the
 * configuration, takes the shared event-source client and attaches the message handler; End and
 * Dispose detach the handler and close the connection. Messages are routed by their "source"
 * field: "initialisation" messages set the pickup or dropoff marker, or the driver, vehicle,
 * photo, status and car position, while "rename" messages refresh the status, ETA and car
 * position. Messages with any other source raise nothing.
 */
using System;
using DashboardModels;
using Driven.Models;
using Driven.Platform;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace Driven.Service
{
    public class TrackingSSE: ITracking, IDisposable
    {
        public event UpdateCarMarkerEventHandler UpdateCarMarker;
        public event SetPickupMarkerEventHandler SetPickupMarker;
        public event SetDropoffMarkerEventHandler SetDropoffMarker;
        public event SetDriverPhotoUriEventHandler SetDriverPhotoUri;
        public event SetDriverEventHandler SetDriver;
        public event SetVehicleEventHandler SetVehicle;
        public event SetStatusTextEventHandler SetStatusText;
        public event SetEtaTextEventHandler SetEtaText;
        public event SetIntermediateMarkerEventHandler SetIntermediateMarker;
        public event SetHistoricalDataEventHandler SetHistoricalData;

        IEventSourceClient sseClient;
        TrackingConfiguration config;
        /// <summary>
        /// Last photo address raised; Uri compares by value, so the photo event fires only when the
        /// driver id yields a different address.
        /// </summary>
        private Uri driverPhotoUri;

        public TrackingSSE(TrackingConfiguration config)
        {
            this.config = config;
        }

        public void Start()
        {
            var config = this.config;
            // The format string receives the maximum request time in minutes, the booking id, the
            // store and the code as arguments 0 to 3.
            var url = string.Format(ApiConfiguration.TrackingSSE, config.RequestMaxTimeMinutes, config.BookingId, config.Store, config.Code);

            // GlobalInstance gives the app-wide shared client rather than a new one per call.
            sseClient = DependencyService.Get<IEventSourceClient>(DependencyFetchTarget.GlobalInstance);
            sseClient.MessageReceivedEvent += SseClient_MessageReceivedEvent;
            sseClient.StartConnection(url);

        }

        /// <summary>
        /// Uses the client fetched by Start with no null check, so Start must run first.
        /// </summary>
        public void End()
        {
            sseClient.EndConnection();
            sseClient.MessageReceivedEvent -= SseClient_MessageReceivedEvent;
        }

        private void SseClient_MessageReceivedEvent(object sender, EventSourceMessage message)
        {
            Logger.Add("SSE event: " + message.Message, LogLevel.Debug);
            // Parsed as dynamic so fields are read by name; a field absent from the JSON reads as
            // null instead of throwing.
            dynamic parsedMessage = JObject.Parse(message.Message);

            if(parsedMessage.source == "initialisation"){
                if(parsedMessage.type == "driver" && parsedMessage.message == "address"){
                    var position = new Position((double)parsedMessage.lat, (double)parsedMessage.lon);
                    string address = parsedMessage.addresstext;

                    // An address message sets the dropoff marker only when its flag is true,
                    // otherwise the pickup marker.
                    if(parsedMessage.isdropoff == true){
                        SetDropoffMarker?.Invoke(this, position, address);
                        return;
                    }

                    SetPickupMarker?.Invoke(this, position, address);
                    return;
                }

                if(parsedMessage.type == "driver" && parsedMessage.message == "gps found"){

                    SetDriver?.Invoke(this, new Driver(){
                        Name = parsedMessage.driver,
                        LicenseNumber = parsedMessage.pco,
                        PhoneNumber = parsedMessage.number
                    });

                    SetVehicle?.Invoke(this, new Vehicle(){
                        Registration = parsedMessage.vehicleReg,
                        Model = parsedMessage.vehicle
                    });

                    var uri = new Uri(string.Format(ApiConfiguration.DriverPhoto, parsedMessage.id));
                    if(uri != driverPhotoUri)
                    {
                        driverPhotoUri = uri;
                        SetDriverPhotoUri(this, new Uri(string.Format(ApiConfiguration.DriverPhoto, parsedMessage.id)));
                    }

                    // Status alone when "eta" is absent or false; otherwise rounded minutes are
                    // appended. Math.Round rounds halves to even, so 450 seconds (7.5) and 510
                    // seconds (8.5) both show 8.
                    if(parsedMessage["eta"] == null){
                        SetStatusText?.Invoke(this, (string)parsedMessage.status);
                    }else{
                        if(!(bool)parsedMessage.eta)
                            SetStatusText?.Invoke(this, (string)parsedMessage.status);
                        else
                            SetStatusText?.Invoke(this, (string)parsedMessage.status + 
                                                 " eta " + Math.Round((double)parsedMessage.etaSeconds / 60, 0) + " minutes");
                    }

                    UpdateCarMarker?.Invoke(this, new Position((double)parsedMessage.Lat, (double)parsedMessage.Lon));
                    return;
                }
            }else{
                if(parsedMessage.source == "rename"){
                    SetStatusText?.Invoke(this, (string)parsedMessage.status);

                    // The JSON "eta" field holds an absent, false or true value; only other than
                    // absent or "false" is the local ETA shown.
                    if(parsedMessage["eta"] != null && parsedMessage["eta"] != "false"){
                        string strEta = (string)parsedMessage.etaLocalTime;
                        // The 14-digit stamp is read in the current culture and cut to hours and
                        // minutes, so hour 14 and minute 30 show as "14:30".
                        SetEtaText?.Invoke(this, DateTime.ParseExact(strEta, "yyyyMMddHHmmss", null).ToString("HH:mm"));
                    }else{
                        // An empty string clears any ETA shown by an earlier message.
                        SetEtaText?.Invoke(this, "");
                    }

                    UpdateCarMarker?.Invoke(this, new Position((double)parsedMessage.Lat, (double)parsedMessage.Lon));

                    return;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unhooks the handler before closing, then nulls the client, so a second Dispose does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(sseClient != null){
                    sseClient.MessageReceivedEvent -= SseClient_MessageReceivedEvent;
                    sseClient.EndConnection();
                    sseClient = null;
                }
            }
        }
    }
}
