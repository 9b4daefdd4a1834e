/*
 * Wraps the card type create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetCardTypeForEditOutput
    {
		public CreateOrEditCardTypeDto CardType { get; set; }

    }
}
