/*
 * Wraps the card profile create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetCardProfileForEditOutput
    {
		public CreateOrEditCardProfileDto CardProfile { get; set; }

    }
}
