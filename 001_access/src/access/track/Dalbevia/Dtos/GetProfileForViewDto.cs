/*
 * Wraps a ProfileDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetProfileForViewDto
    {
        public ProfileDto Profile { get; set; }
    }
}
