/*
 * Returns the group access schedules edit DTO with group, AccessSchedules and time zone display
 * names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetGroupsAccessSchedulesForEditOutput
    {
		public CreateOrEditGroupsAccessSchedulesDto GroupsAccessSchedules { get; set; }

		public string Groupsname { get; set; }

		public string AccessSchedulesname { get; set; }

		public string TimeZonesname { get; set; }

    }
}
