/*
 * Wraps a DevicesTypeDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDevicesTypeForViewDto
    {
        public DevicesTypeDto DevicesType { get; set; }
    }
}
