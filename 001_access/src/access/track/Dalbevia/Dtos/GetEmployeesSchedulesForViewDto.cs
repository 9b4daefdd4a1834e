/*
 * Pairs an EmployeesSchedulesDto with AccessSchedules, employee and time zone display names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeesSchedulesForViewDto
    {
		public EmployeesSchedulesDto EmployeesSchedules { get; set; }

		public string AccessSchedulesname { get; set; }

		public string Employeesname { get; set; }

		public string TimeZonesname { get; set; }

    }
}
