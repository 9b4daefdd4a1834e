/*
 * Pairs a string Id with a display name for access schedule lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeesSchedulesAccessSchedulesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
