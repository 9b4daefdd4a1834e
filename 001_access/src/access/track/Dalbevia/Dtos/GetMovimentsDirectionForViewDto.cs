/*
 * Wraps a MovimentsDirectionDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetMovimentsDirectionForViewDto
    {
        public MovimentsDirectionDto MovimentsDirection { get; set; }
    }
}
