/*
 * Wraps a RelayDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetRelayForViewDto
    {
        public RelayDto Relay { get; set; }
    }
}
