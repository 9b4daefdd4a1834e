/*
 * Pairs a TimeZonesSchedulesDto with the time zone name and eight AccessSchedules names. They run
 * from AccessSchedulesname, which has no suffix, through AccessSchedulesname2 to
 * AccessSchedulesname8.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesSchedulesForViewDto
    {
		public TimeZonesSchedulesDto TimeZonesSchedules { get; set; }

		public string TimeZonesname { get; set; }

		public string AccessSchedulesname { get; set; }

		public string AccessSchedulesname2 { get; set; }

		public string AccessSchedulesname3 { get; set; }

		public string AccessSchedulesname4 { get; set; }

		public string AccessSchedulesname5 { get; set; }

		public string AccessSchedulesname6 { get; set; }

		public string AccessSchedulesname7 { get; set; }

		public string AccessSchedulesname8 { get; set; }

    }
}
