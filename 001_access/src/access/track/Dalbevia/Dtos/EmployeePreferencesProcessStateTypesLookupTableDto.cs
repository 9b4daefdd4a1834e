/*
 * Pairs a string Id with a display name for process state type lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeePreferencesProcessStateTypesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
