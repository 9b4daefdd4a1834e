/*
 * Returns the TimeZonesGroupsSchedules edit DTO with time zone, group and device display names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesGroupsSchedulesForEditOutput
    {
		public CreateOrEditTimeZonesGroupsSchedulesDto TimeZonesGroupsSchedules { get; set; }

		public string TimeZonesname { get; set; }

		public string Groupsname { get; set; }

		public string Devicesname { get; set; }

    }
}
