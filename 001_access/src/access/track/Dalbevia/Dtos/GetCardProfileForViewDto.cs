/*
 * Wraps a CardProfileDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetCardProfileForViewDto
    {
        public CardProfileDto CardProfile { get; set; }
    }
}
