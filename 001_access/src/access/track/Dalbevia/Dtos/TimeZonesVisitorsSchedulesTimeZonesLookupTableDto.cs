/*
 * Holds one time-zone picker option: a string Id and its DisplayName.
 */
namespace access.track.Dalbevia.Dtos
{
    public class TimeZonesVisitorsSchedulesTimeZonesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
