/*
 * Driver and handset state record, together with three enums that describe dispatch and job
 * status. The record only carries values. Its Location and ZoneLocation references are null until
 * assigned, and its enum properties start at whichever member equals 0.
 */
using System;

namespace RabbitMQModel.Tracking
{
    public class Tracker
    {
        public int Id { get; set; }
        public int DriverId { get; set; }
        public string FullName { get; set; }
        public string HandsetId { get; set; }
        public string CallSign { get; set; }
        public string VehicleIndicator { get; set; }
        public ZoneLocation ZoneLocation { get; set; }
        public string Pickup { get; set; }
        public string Dropoff { get; set; }
        public DateTime? AwaitingConfirmationBy { get; set; }
        /// <summary>
        /// default(TrackerStatus) is Clear (0), not Dispatched (-1), so an unset Status reads as
        /// Clear.
        /// </summary>
        public TrackerStatus Status { get; set; }
        /// <summary>
        /// Statusv2 numbers its members differently from TrackerStatus. For example, EnRoute is 1
        /// in TrackerStatus but 2 here, so casting a number between the two enums mislabels the
        /// state.
        /// </summary>
        public TrackerStatusv2 Statusv2 { get; set; }
        /// <summary>
        /// Defaults to NotDispatchedOrNoJob, which is 0.
        /// </summary>
        public TrackerDispatchedStatusv2 DispatchedStatusv2 { get; set; }
        public bool OnShift { get; set; }
        public bool Suspend { get; set; }
        public int CurrentReservationId { get; set; }
        public string AppType { get; set; }
        public string AppVersion { get; set; }
        public string AppOS { get; set; }
        public string AppPushToken { get; set; }
        public bool AppPushProduction { get; set; }
        public Location Location { get; set; }
        public int LocationID { get; set; }
        public int TimeZoneID { get; set; }
        /// <summary>
        /// A double, so fractional offsets can be stored. Nothing here checks this value against
        /// the local and UTC time pairs below.
        /// </summary>
        public double UTCOffset { get; set; }
        public double NextStopLat { get; set; }
        public double NextStopLon { get; set; }
        public DateTime? NextStopArrivalDttmLocal { get; set; }
        public DateTime? NextStopArrivalDttmUTC { get; set; }
        public int NextStopType { get; set; }
        public bool NextStopEnRouteOrShouldBe { get; set; }
        public short NextStopSequence { get; set; }
        public string NextStop { get; set; }
        public short MaxSequence { get; set; }
        public DateTime? ETADt { get; set; }
        public DateTime? ETADtUTC { get; set; }
        public DateTime? ETALastUpdatedDt { get; set; }
        public DateTime? ETALastUpdatedDtUTC { get; set; }
        public short ETASequenceNo { get; set; }
        public bool ExecCarsDriver { get; set; }
        public bool ManagedServiceDriver { get; set; }
        public bool ExecCarsBooking { get; set; }
        public bool ManagedServiceBooking { get; set; }
    }

    /// <summary>
    /// Dispatched is the only negative member.
    /// </summary>
    public enum TrackerStatus
    {
        Dispatched = -1,
        Clear = 0,
        EnRoute = 1,
        OnSite = 2,
        POB = 3
    }

    /// <summary>
    /// Clear stays 0, and every later state is shifted up by one compared with TrackerStatus.
    /// </summary>
    public enum TrackerStatusv2
    {
        Clear = 0,
        DispatchedOKOrFail = 1,
        EnRoute = 2,
        OnSite = 3,
        POB = 4
    }

    /// <summary>
    /// The first three members take 0, 1 and 2 implicitly. AppAlreadyExpired restarts the count at
    /// 10, so the following members are 11, 12 and 13, and the values 3 to 9 have no name.
    /// </summary>
    public enum TrackerDispatchedStatusv2
    {
        NotDispatchedOrNoJob,
        InProgress,
        OK,
        AppAlreadyExpired = 10,
        AppPopupTimedOut,
        AppIssue,
        SystemTimedOut
    }
}
