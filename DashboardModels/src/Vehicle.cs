namespace DashboardModels
{
    /// <summary>
    /// The vehicle assigned to a booking.
    /// </summary>
    public class Vehicle
    {
        public string Registration { get; set; }
        public string Model { get; set; }
        public string Colour { get; set; }
    }
}
