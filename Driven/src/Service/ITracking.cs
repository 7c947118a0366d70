/*
 * Live trip tracking contract between Start and End. Updates reach the display through events
 * rather than return values: driver, driver photo URI, vehicle, pickup, dropoff and numbered
 * intermediate markers, car position, status text, ETA text, and a list of historical tracking
 * data. The interface is also disposable. Positions use the Position type from
 * Xamarin.Forms.GoogleMaps.
 */
using DashboardModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms.GoogleMaps;

namespace Driven.Service
{
    public interface ITracking : IDisposable
    {
        event SetDriverEventHandler SetDriver;
        event SetDriverPhotoUriEventHandler SetDriverPhotoUri;
        event SetDropoffMarkerEventHandler SetDropoffMarker;
        event SetIntermediateMarkerEventHandler SetIntermediateMarker;
        event SetEtaTextEventHandler SetEtaText;
        event SetPickupMarkerEventHandler SetPickupMarker;
        event SetStatusTextEventHandler SetStatusText;
        event SetVehicleEventHandler SetVehicle;
        event UpdateCarMarkerEventHandler UpdateCarMarker;
        event SetHistoricalDataEventHandler SetHistoricalData;
        void End();
        void Start();
    }

    public delegate void SetDriverEventHandler(object sender, Driver driver);

    public delegate void SetDriverPhotoUriEventHandler(object sender, Uri uri);

    public delegate void SetDropoffMarkerEventHandler(object sender, Position position, string description);

    /// <summary>
    /// The sequence number tells one intermediate marker from another, because a trip can have
    /// several intermediate points while pickup and dropoff have one each.
    /// </summary>
    public delegate void SetIntermediateMarkerEventHandler(object sender, Position position, int sequenceNumber, string description);

    public delegate void SetPickupMarkerEventHandler(object sender, Position position, string description);

    public delegate void SetStatusTextEventHandler(object sender, string status);

    public delegate void SetVehicleEventHandler(object sender, Vehicle driver);

    public delegate void UpdateCarMarkerEventHandler(object sender, Position position);

    public delegate void SetEtaTextEventHandler(object sender, string eta);

    public delegate void SetHistoricalDataEventHandler(object sender, List<CutdownTrackingData> trackingData);
}
