/*
 * Holds one device picker option: a string Id and its DisplayName.
 */
namespace access.track.Dalbevia.Dtos
{
    public class TimeZonesEmployeesSchedulesDevicesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
