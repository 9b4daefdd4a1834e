/*
 * Holds only the employee number, name and department name, with no schedule DTO attached.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetEmployeesWithoutSchedulesDto
    {
        public string Employeesnumber { get; set; }
        public string Employeesname { get; set; }

        public string Departmentname { get; set; }

    }
}
