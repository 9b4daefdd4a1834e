/*
 * Wraps a ProcessStateTypesDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetProcessStateTypesForViewDto
    {
        public ProcessStateTypesDto ProcessStateTypes { get; set; }
    }
}
