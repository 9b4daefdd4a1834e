/*
 * Pairs a string Id with a display name for employee lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeesEmployeesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
