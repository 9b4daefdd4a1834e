/*
 * Wraps the door type create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDoorTypeForEditOutput
    {
		public CreateOrEditDoorTypeDto DoorType { get; set; }

    }
}
