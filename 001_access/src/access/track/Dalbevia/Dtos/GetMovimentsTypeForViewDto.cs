/*
 * Wraps a MovimentsTypeDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetMovimentsTypeForViewDto
    {
        public MovimentsTypeDto MovimentsType { get; set; }
    }
}
