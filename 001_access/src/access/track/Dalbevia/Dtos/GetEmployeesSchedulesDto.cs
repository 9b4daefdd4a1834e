/*
 * Flattens one employee time-zone schedule row into a single object. It holds the
 * TimeZonesEmployeesSchedules DTO plus the employee number and name and the time zone, department
 * and device names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeesSchedulesDto
    {
        public TimeZonesEmployeesSchedulesDto TimeZonesEmployeesSchedules { get; set; }
        public string Employeesnumber { get; set; }
        public string TimeZonesname { get; set; }

        public string Employeesname { get; set; }

        public string Departmentname { get; set; }

        public string Devicesname { get; set; }
    }
}
