/*
 * Wraps a ReadersDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetReadersForViewDto
    {
        public ReadersDto Readers { get; set; }
    }
}
