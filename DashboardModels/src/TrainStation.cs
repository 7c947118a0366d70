namespace DashboardModels
{
    /// <summary>
    /// Describes a train station with its location, country, pick-up point id and an onward note;
    /// the waypoint casts pass it on as the same instance.
    /// </summary>
    public class TrainStation
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string OnwardNote { get; set; }
        public string LocationName { get; set; }
        public DashboardModels.Location Location { get; set; }
        public int CountryId { get; set; }
        public int PickUpPointId { get; set; }
        public string CountryISO { get; set; }
    }
}
