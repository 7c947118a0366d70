namespace DashboardModels
{
    /// <summary>
    /// Explicit values 1300–1316. 0, the default for an unset field, is not a member.
    /// </summary>
    public enum WaypointType
    {
        Text = 1300,
        Address = 1301,
        Flight = 1302,
        AsDirected = 1303,
        AsPerItinerary = 1304,
        PrivateJet = 1305,
        TrainStation = 1306,
        Pickup = 1307,
        Intermediate = 1308,
        DriverLocation = 1309,
        AirportName = 1310,
        // Kinds of project itinerary entry (ProjectWaypoint.Type).
        Location = 1311,
        Dropoff = 1312,
        Note = 1313,
        Warning = 1314,
        Wait = 1315,
        Break = 1316
    }
}
