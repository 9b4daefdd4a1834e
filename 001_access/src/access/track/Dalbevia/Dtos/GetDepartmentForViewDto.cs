/*
 * Pairs a DepartmentDto with a separate Departmentname display string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDepartmentForViewDto
    {
		public string Departmentname { get; set; }

		public DepartmentDto Department { get; set; }
    }
}
