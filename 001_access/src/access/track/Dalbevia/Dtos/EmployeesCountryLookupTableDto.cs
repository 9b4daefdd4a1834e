/*
 * Pairs a string Id with a display name for country lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeesCountryLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
