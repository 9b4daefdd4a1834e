/*
 * Returns the groups visitors edit DTO with visitor and group display names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetGroupsVisitorsForEditOutput
    {
		public CreateOrEditGroupsVisitorsDto GroupsVisitors { get; set; }

		public string Visitorsname { get; set; }

		public string Groupsname { get; set; }

    }
}
