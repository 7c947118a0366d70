/*
 * Ways a waypoint can be specified, with fixed integer codes from 0 to 6.
 */
namespace Driven.Models
{
    public enum WaypointMode
    {
        CurrentLocation = 0,
        Address = 1,
        AirportNoFlightDetails = 2,
        Flight = 3,
        PrivateFlight = 4,
        Text = 5,
        Projected = 6,
    }
}
