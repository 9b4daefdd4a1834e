/*
 * Pairs a string Id with a display name for department lookup lists.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DepartmentDepartmentLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
