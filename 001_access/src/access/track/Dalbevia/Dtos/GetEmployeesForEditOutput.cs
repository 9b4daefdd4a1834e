/*
 * Returns the employees edit DTO with five display strings: city, country, department, nationality
 * and profile names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeesForEditOutput
    {
		public CreateOrEditEmployeesDto Employees { get; set; }

		public string Cityname { get; set; }

		public string Countryname { get; set; }

		public string Departmentname { get; set; }

		public string Nationalityname { get; set; }

		public string Profilename { get; set; }

    }
}
