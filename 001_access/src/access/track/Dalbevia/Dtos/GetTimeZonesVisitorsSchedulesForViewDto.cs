/*
 * Pairs a TimeZonesVisitorsSchedulesDto with time zone, visitor and device display names for
 * viewing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesVisitorsSchedulesForViewDto
    {
		public TimeZonesVisitorsSchedulesDto TimeZonesVisitorsSchedules { get; set; }

		public string TimeZonesname { get; set; }

		public string Visitorsname { get; set; }

		public string Devicesname { get; set; }

    }
}
