/*
 * Wraps the DoorMovimentType create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDoorMovimentTypeForEditOutput
    {
		public CreateOrEditDoorMovimentTypeDto DoorMovimentType { get; set; }

    }
}
