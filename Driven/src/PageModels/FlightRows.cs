using DashboardModels;

namespace Driven.PageModels
{
    /// <summary>
    /// One flight found by the flight search, with its display texts.
    /// </summary>
    public class FlightResultViewModel
    {
        public Flight Flight { get; }

        public FlightResultViewModel(Flight flight)
        {
            Flight = flight;
        }

        public string FullFlightCode => Flight.CarrierCode + Flight.FlightNumber;

        public string ArrivalDate => Flight.ArrivalTime.ToString("ddd d MMM yyyy");

        public string ArrivalTime => Flight.ArrivalTime.ToString("HH:mm");

        public string Description => $"{FullFlightCode} {Flight.DepartureAirport} - {Flight.ArrivalAirport} {ArrivalTime}";
    }

    /// <summary>
    /// A choice of how long after landing the pickup is, in minutes.
    /// </summary>
    public class PickupDelayModel
    {
        public string Description { get; }
        public int Duration { get; }

        public PickupDelayModel(string description, int durationMinutes)
        {
            Description = description;
            Duration = durationMinutes;
        }
    }
}
