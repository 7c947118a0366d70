/*
 * Keeps a live tracking feed for one booking over a web socket and turns each incoming "type;json"
 * text message into UI events such as markers, status text, ETA and driver details. Start
 * subscribes to the client's events and connects using the booking id, store and code. End
 * unsubscribes and disconnects. When the connection drops, a background task waits with a doubling
 * delay, capped at 32000 ms, then runs End and Start again unless the tracker was stopped or
 * disposed. The last "booking" payload is kept so that later "eta" messages can tell whether
 * pickup has already happened.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Xamarin.Forms.GoogleMaps;
using Driven.Models;
using Driven.Platform;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace Driven.Service
{
	public class TrackingWebSockets : ITracking, IDisposable
	{
		/// <summary>
		/// Resolved as the DependencyService global instance, so every call here acts on that
		/// single shared client, and Dispose disposes it.
		/// </summary>
		private readonly IWebSocketClient webSocketClient = DependencyService.Get<IWebSocketClient>(DependencyFetchTarget.GlobalInstance);

		private TrackingConfiguration config;
		/// <summary>
		/// Null until the first "booking" message arrives; the "eta" case reads it to decide
		/// whether to suppress ETAs.
		/// </summary>
		private RabbitMQModel.Tracking.Booking booking;

		public event SetDriverEventHandler SetDriver;
		public event SetDriverPhotoUriEventHandler SetDriverPhotoUri;
		public event SetDropoffMarkerEventHandler SetDropoffMarker;
		public event SetIntermediateMarkerEventHandler SetIntermediateMarker;
		public event SetEtaTextEventHandler SetEtaText;
		public event SetPickupMarkerEventHandler SetPickupMarker;
		public event SetStatusTextEventHandler SetStatusText;
		public event SetVehicleEventHandler SetVehicle;
		public event UpdateCarMarkerEventHandler UpdateCarMarker;

		public event SetHistoricalDataEventHandler SetHistoricalData;

		/// <summary>
		/// Doubled before each wait, so successive waits are 4000, 8000, 16000, 32000 ms and then
		/// stay at 32000; Start does not reset it, so the growth carries across reconnects.
		/// </summary>
		private int retryTimeout = 2000;
		private readonly int retryMaxTimeout = 32000;
		/// <summary>
		/// Written by Start and End but read on a thread-pool task in the reconnect path.
		/// </summary>
		private volatile bool stopped;

		public TrackingWebSockets(TrackingConfiguration config)
		{
			this.config = config;
		}

		/// <summary>
		/// Each Start adds both handlers again, so it must be paired with End to avoid duplicate
		/// subscriptions.
		/// </summary>
		public void Start()
		{
			Logger.Add("TrackingWebSockets: Start()", LogLevel.Debug);
			stopped = false;
			webSocketClient.ConnectionLost += WebSocketClient_ConnectionLost;
			webSocketClient.MessageReceived += WebSocketClient_MessageReceived;
			// The template receives BookingId, Store and Code as arguments {0}, {1} and {2}.
			var url = String.Format(ApiConfiguration.TrackingWebSocket, config.BookingId, config.Store, config.Code);
			Logger.Add($"Connecting to: {url}", LogLevel.Debug);
			webSocketClient.Connect(new Uri(url));
		}

		public void End()
		{
			// Set first so that a reconnect task already waiting sees it when it wakes and returns
			// without restarting.
			stopped = true;
			webSocketClient.ConnectionLost -= WebSocketClient_ConnectionLost;
			webSocketClient.MessageReceived -= WebSocketClient_MessageReceived;
			webSocketClient.Disconnect();
		}

		private void WebSocketClient_ConnectionLost(object sender, EventArgs e)
		{
			// Runs on the thread pool so the delay does not block the client's event callback.
			Task.Run(async () =>
			{
				retryTimeout = retryTimeout * 2;
				if (retryTimeout >= retryMaxTimeout)
				{
					retryTimeout = retryMaxTimeout;
				}

				Logger.Add($"WebSocket connection lost. Waiting {retryTimeout}ms and trying again...", LogLevel.Debug);
				await Task.Delay(retryTimeout);
				// Checked after the delay because End or Dispose may have run while the task was
				// waiting.
				if (stopped || disposedValue)
				{
					return;
				}
				// End removes the handlers before Start re-adds them, so each restart leaves
				// exactly one subscription of each.
				this.End();
				this.Start();
			});
		}

		private void WebSocketClient_MessageReceived(object sender, string message)
		{
			// Only the text between the first and second semicolon is used as the payload.
			if (message.IndexOf(";") == -1)
			{
				return;
			}
			
			Logger.Add($"websocket received: {message}", LogLevel.Debug);
			var messageWithType = message.Split(';');
			switch (messageWithType[0])
			{
				case "booking":
					
					booking = JsonConvert.DeserializeObject<RabbitMQModel.Tracking.Booking>(messageWithType[1]);

					var driver = new DashboardModels.Driver
					{
						LicenseNumber = booking.PCOLicenseNumber,
						Name = booking.DriverName,
						PhoneNumber = booking.DriverNumber
					};

					var vehicle = new DashboardModels.Vehicle
					{
						Colour = booking.VehicleColour,
						Model = booking.VehicleModel,
						Registration = booking.VehicleReg
					};
					this.SetDriver?.Invoke(this, driver);
					this.SetVehicle?.Invoke(this, vehicle);

					this.SetDriverPhotoUri?.Invoke(this, new Uri(String.Format(ApiConfiguration.DriverPhoto, booking.DriverId.ToString())));

					// Status events fire in sequence, so the waypoint loop below can override this
					// with a later state.
					if(booking.Enroute.HasValue)
					{
						this.SetStatusText?.Invoke(this, "En-route");
					}

					// After the loop this holds either the last arrived waypoint or the waypoint
					// after the last departed one; for example, with three waypoints where only
					// waypoint 0 has arrived and departed, the index ends at 1.
					int waypointIndex = 0;
					for (var i = 0; i < booking.Waypoints.Count; i++)
					{
						var waypoint = booking.Waypoints[i];
						RabbitMQModel.Tracking.Waypoint nextWaypoint = null;

						if (i < booking.Waypoints.Count - 1)
						{
							nextWaypoint = booking.Waypoints[i + 1];
						}

						// The last-waypoint test comes first, so a single arrived waypoint shows
						// "Dropped" rather than "Arrived".
						if (waypoint.Arrived.HasValue && i == booking.Waypoints.Count - 1)
						{
							// last waypoint
							this.SetStatusText?.Invoke(this, "Dropped");
							waypointIndex = i;
						}
						else if (waypoint.Arrived.HasValue && i == 0)
						{
							// first waypoint
							this.SetStatusText?.Invoke(this, "Arrived");
							waypointIndex = i;
						}
						else if (waypoint.Arrived.HasValue && i > 0)
						{
							this.SetStatusText?.Invoke(this, "Arrived");
							waypointIndex = i;
						}

						if (waypoint.Departed.HasValue)
						{
							this.SetStatusText?.Invoke(this, "POB");
							if (nextWaypoint != null)
							{
								waypointIndex = i + 1;
							}
						}
					}

					// With one waypoint, index 0 also equals Count - 1, so the drop-off marker
					// wins; an intermediate marker is numbered index + 1, for example 2 for index
					// 1.
					if (waypointIndex == booking.Waypoints.Count - 1)
					{
						// last waypoint
						this.SetDropoffMarker?.Invoke(this, new Position(booking.Waypoints[waypointIndex].Location.Latitude, booking.Waypoints[waypointIndex].Location.Longitude), booking.Waypoints[waypointIndex].Description);
					}
					else if (waypointIndex == 0)
					{
						// first waypoint
						this.SetPickupMarker?.Invoke(this, new Position(booking.Waypoints[waypointIndex].Location.Latitude, booking.Waypoints[waypointIndex].Location.Longitude), booking.Waypoints[waypointIndex].Description);
					}
					else
					{
						// intermediate
						this.SetIntermediateMarker?.Invoke(this, new Position(booking.Waypoints[waypointIndex].Location.Latitude, booking.Waypoints[waypointIndex].Location.Longitude), waypointIndex + 1, booking.Waypoints[waypointIndex].Description);
					}

					// The driver location may be absent in a booking payload, so the car marker is
					// only moved when it is set.
					if (booking.DriverLocation != null)
					{
						this.UpdateCarMarker?.Invoke(this, new Position(booking.DriverLocation.Latitude, booking.DriverLocation.Longitude));
					}

					break;

				case "tracking":
					
					var trackingData = JsonConvert.DeserializeObject<RabbitMQModel.Tracking.TrackingData>(messageWithType[1]);
					this.UpdateCarMarker?.Invoke(this, new Position(trackingData.Location.Latitude, trackingData.Location.Longitude));

					break;

				case "eta":

					//booking should have been received in websocket first - but check anyway
					if(booking != null && booking.Waypoints[0].Arrived != null)
					{
						// Once the first waypoint has Arrived, ETA updates are ignored; before any
						// booking has been received they are still shown.
						break;
					}

					var etaUpdate = JsonConvert.DeserializeObject<RabbitMQModel.Tracking.EtaUpdate>(messageWithType[1]);
					// Only sequence number 1 is displayed, as a 24-hour local time such as
					// "14:05", or "DUE" when Due is set.
					if (etaUpdate.SequenceNo == 1)
					{
						var eta = etaUpdate.ETALocal.ToString("HH:mm");
						if (etaUpdate.Due)
						{
							eta = "DUE";
						}

						this.SetEtaText?.Invoke(this, eta);
					}

					break;

				case "status":
					var statusUpdate = JsonConvert.DeserializeObject<RabbitMQModel.Tracking.StatusUpdate>(messageWithType[1]);
					break;

				case "trackingMainFeed":

					var historicalData = JsonConvert.DeserializeObject<List<DashboardModels.CutdownTrackingData>>(messageWithType[1]);

					// The whole deserialized list is passed through unchanged to
					// SetHistoricalData.
					this.SetHistoricalData?.Invoke(this, historicalData);

					break;
			}
		}

		#region IDisposable Support
		/// <summary>
		/// Also read by the reconnect task, so disposing stops any pending restart.
		/// </summary>
		private bool disposedValue = false;

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					webSocketClient.Dispose();
				}

				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}
		#endregion
	}
}
