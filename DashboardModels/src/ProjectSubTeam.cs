/*
 * A sub-team, with the same Id and Name as ProjectTeam and nothing added.
 */
namespace DashboardModels
{
    public class ProjectSubTeam : ProjectTeam
    {

    }
}
