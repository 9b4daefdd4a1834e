/*
 * Pairs a GroupsEmployeesDto with group and employee display names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetGroupsEmployeesForViewDto
    {
		public GroupsEmployeesDto GroupsEmployees { get; set; }

		public string Groupsname { get; set; }

		public string Employeesname { get; set; }

    }
}
