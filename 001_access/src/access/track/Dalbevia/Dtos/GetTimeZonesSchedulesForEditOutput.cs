/*
 * Returns the TimeZonesSchedules edit DTO with the time zone name and eight AccessSchedules
 * display names. These run from the unsuffixed AccessSchedulesname up to AccessSchedulesname8, so
 * adding a ninth would need a new property here.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesSchedulesForEditOutput
    {
		public CreateOrEditTimeZonesSchedulesDto TimeZonesSchedules { get; set; }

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
