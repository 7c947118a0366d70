namespace DashboardModels
{
    /// <summary>
    /// Explicit values 1300–1306. 0, the default for an unset field, is not a member.
    /// </summary>
    public enum WaypointType
    {
        Text = 1300,
        Address = 1301,
        Flight = 1302,
        AsDirected = 1303,
        AsPerItinerary = 1304,
        PrivateJet = 1305,
        TrainStation = 1306
    }
}
