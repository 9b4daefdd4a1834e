/*
 * Pairs a TimeZonesGroupsSchedulesDto with time zone, group and device display names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesGroupsSchedulesForViewDto
    {
		public TimeZonesGroupsSchedulesDto TimeZonesGroupsSchedules { get; set; }

		public string TimeZonesname { get; set; }

		public string Groupsname { get; set; }

		public string Devicesname { get; set; }

    }
}
