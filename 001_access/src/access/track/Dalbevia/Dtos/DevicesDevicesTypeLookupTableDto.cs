/*
 * Pairs a string Id with a display name for device type lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DevicesDevicesTypeLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
