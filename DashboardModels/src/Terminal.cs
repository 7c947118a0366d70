/*
 * An airport terminal with its location and meeting point id.
 */
namespace DashboardModels
{
    public class Terminal
    {
        public string Name { get; set; }
        public Location Location { get; set; }
        public int MeetingPointId { get; set; }
    }
}
