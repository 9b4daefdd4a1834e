/*
 * Returns the employees schedules edit DTO with AccessSchedules, employee and time zone display
 * names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeesSchedulesForEditOutput
    {
		public CreateOrEditEmployeesSchedulesDto EmployeesSchedules { get; set; }

		public string AccessSchedulesname { get; set; }

		public string Employeesname { get; set; }

		public string TimeZonesname { get; set; }

    }
}
