/*
 * Pairs a TimeZonesEmployeesSchedulesDto with time zone, employee and device display names for
 * viewing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesEmployeesSchedulesForViewDto
    {
		public TimeZonesEmployeesSchedulesDto TimeZonesEmployeesSchedules { get; set; }

		public string TimeZonesname { get; set; }

		public string Employeesname { get; set; }

		public string Devicesname { get; set; }

    }
}
