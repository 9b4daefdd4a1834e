/*
 * Pairs a GroupsVisitorsDto with visitor and group display names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetGroupsVisitorsForViewDto
    {
		public GroupsVisitorsDto GroupsVisitors { get; set; }

		public string Visitorsname { get; set; }

		public string Groupsname { get; set; }

    }
}
