/*
 * Pairs the department edit DTO with a separate Departmentname string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDepartmentForEditOutput
    {
		public CreateOrEditDepartmentDto Department { get; set; }

		public string Departmentname { get; set; }

    }
}
