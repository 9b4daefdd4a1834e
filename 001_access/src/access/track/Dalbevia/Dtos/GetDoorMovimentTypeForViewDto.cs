/*
 * Wraps a DoorMovimentTypeDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDoorMovimentTypeForViewDto
    {
        public DoorMovimentTypeDto DoorMovimentType { get; set; }
    }
}
