/*
 * Booking record built from public fields rather than properties, so it has no accessors and no
 * checks. It nests a Location, an EtaUpdate and a list of Waypoint objects, and none of these are
 * created here.
 */
using System;
using System.Collections.Generic;

namespace RabbitMQModel.Tracking
{
    public class Booking
    { 
        public int Id;
        public string VehicleClass;
        public string VehicleColour;
        public string VehicleMake;
        public string VehicleModel;
        public string VehicleReg;
        public string PCOLicenseNumber;
        public int DriverId;
        public string DriverName;
        public string DriverNumber;
        public Location DriverLocation;
        /// <summary>
        /// The nullable DateTime fields stay null when no time is known, rather than holding
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DriverLocationLocal;
        public DateTime? DriverLocationUTC;
        public DateTime? Enroute;
        public DateTime? POB;
        public string SitePrefix;
        public int TrackerId;
        public string UniqueCode;
        public EtaUpdate EtaUpdate;
        /// <summary>
        /// Not initialised, so it is null until assigned, and readers must check for null before
        /// iterating it.
        /// </summary>
        public List<Waypoint> Waypoints;
    }
}
