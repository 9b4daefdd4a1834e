/*
 * Pairs a string Id with a display name for device lookups on doors.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DoorsDevicesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
