/*
 * Returns the TimeZonesEmployeesSchedules edit DTO with time zone, employee and device display
 * names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesEmployeesSchedulesForEditOutput
    {
		public CreateOrEditTimeZonesEmployeesSchedulesDto TimeZonesEmployeesSchedules { get; set; }

		public string TimeZonesname { get; set; }

		public string Employeesname { get; set; }

		public string Devicesname { get; set; }

    }
}
