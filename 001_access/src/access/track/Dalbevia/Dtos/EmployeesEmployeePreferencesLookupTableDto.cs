/*
 * Pairs a string Id with a display name for employee preferences lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeesEmployeePreferencesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
