/*
 * Returns the groups employees edit DTO with a group name and an employee name for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetGroupsEmployeesForEditOutput
    {
		public CreateOrEditGroupsEmployeesDto GroupsEmployees { get; set; }

		public string Groupsname { get; set; }

		public string Employeesname { get; set; }

    }
}
