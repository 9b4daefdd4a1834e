/*
 * Returns the TimeZonesVisitorsSchedules edit DTO with time zone, visitor and device display
 * names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesVisitorsSchedulesForEditOutput
    {
		public CreateOrEditTimeZonesVisitorsSchedulesDto TimeZonesVisitorsSchedules { get; set; }

		public string TimeZonesname { get; set; }

		public string Visitorsname { get; set; }

		public string Devicesname { get; set; }

    }
}
