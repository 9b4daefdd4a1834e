/*
 * Wraps a DoorTypeDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDoorTypeForViewDto
    {
        public DoorTypeDto DoorType { get; set; }
    }
}
