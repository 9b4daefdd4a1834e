/*
 * Pairs a string Id with a display name for time zone lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeesSchedulesTimeZonesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
