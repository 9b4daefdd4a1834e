/*
 * Wraps a CardTypeDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetCardTypeForViewDto
    {
        public CardTypeDto CardType { get; set; }
    }
}
