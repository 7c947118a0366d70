/*
 * A project team identified by Id and Name.
 */
namespace DashboardModels
{
    public class ProjectTeam
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
