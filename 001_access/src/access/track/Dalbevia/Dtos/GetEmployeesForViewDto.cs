/*
 * Pairs an EmployeesDto with five display strings for city, country, department, nationality and
 * profile.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeesForViewDto
    {
		public EmployeesDto Employees { get; set; }

		public string Cityname { get; set; }

		public string Countryname { get; set; }

		public string Departmentname { get; set; }

		public string Nationalityname { get; set; }

		public string Profilename { get; set; }

    }
}
