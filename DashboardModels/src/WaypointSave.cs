/*
 * Holds a waypoint in the form used for saving, as public fields, adding a meeting point id and
 * description and a transfer id. The two explicit casts copy the shared fields between Waypoint
 * and WaypointSave, converting the Address through the AddressSave casts. Flight, Location,
 * TrainStation and Airport are passed on as the same instances.
 */
using System;

namespace DashboardModels
{
    public class WaypointSave
    {
        public int SequenceNo;
        public Location Location;
        public DateTime Time;
        public int HoldOffMinutes;
        public bool IsAsap;
        public string Description;
        public WaypointType Type;
        public AddressSave Address;
        public Flight Flight;
        public TrainStation TrainStation;
        public string PickupInstruction;
        public bool IsPickup;
        public Airport Airport; // for places which we have as the location
        public int MeetingPointId;
        public string MeetingPointDescription;
        public int TransferId;

        /// <summary>
        /// PrivateFlight, LinkedPassengers and ReservationTransferId are not copied, and
        /// MeetingPointId, MeetingPointDescription and TransferId stay at their defaults. A null v
        /// throws, since it is read without a check.
        /// </summary>
        public static explicit operator WaypointSave(Waypoint v)
        {
            return new WaypointSave()
            {
                Address = (AddressSave)v.Address,
                Description = v.Description,
                Flight = v.Flight,
                HoldOffMinutes = v.HoldOffMinutes,
                IsAsap = v.IsAsap,
                Location = v.Location,
                IsPickup = v.IsPickup,
                PickupInstruction = v.PickupInstruction,
                SequenceNo = v.SequenceNo,
                Time = v.Time,
                TrainStation = v.TrainStation,
                Type = v.Type,
                Airport = v.Airport
            };
        }

        /// <summary>
        /// The reverse cast drops the meeting point fields and TransferId, so a round trip keeps
        /// only the fields both classes share.
        /// </summary>
        public static explicit operator Waypoint(WaypointSave v)
        {
            return new Waypoint()
            {
                Address = (Address)v.Address,
                Flight = v.Flight,
                Description = v.Description,
                HoldOffMinutes = v.HoldOffMinutes,
                IsAsap = v.IsAsap,
                IsPickup = v.IsPickup,
                Location = v.Location,
                PickupInstruction = v.PickupInstruction,
                SequenceNo = v.SequenceNo,
                Time = v.Time,
                TrainStation = v.TrainStation,
                Type = v.Type,
                Airport = v.Airport
            };
        }
    }
}
