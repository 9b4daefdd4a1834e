/*
 * Pairs a string Id with a display name for employee lookups in schedules.
 */
namespace access.track.Dalbevia.Dtos
{
    public class EmployeesSchedulesEmployeesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
