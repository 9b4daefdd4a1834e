/*
 * Pairs a string Id with a display name for city lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeesCityLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
