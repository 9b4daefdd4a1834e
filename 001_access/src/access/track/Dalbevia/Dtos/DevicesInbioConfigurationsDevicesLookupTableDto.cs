/*
 * Pairs a string Id with a display name for device lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DevicesInbioConfigurationsDevicesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
