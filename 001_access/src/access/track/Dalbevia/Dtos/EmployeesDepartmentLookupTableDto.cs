/*
 * Pairs a string Id with a display name for employee department lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeesDepartmentLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
