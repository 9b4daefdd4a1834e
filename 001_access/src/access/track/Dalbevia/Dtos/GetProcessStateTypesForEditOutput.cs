/*
 * Wraps the ProcessStateTypes create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetProcessStateTypesForEditOutput
    {
		public CreateOrEditProcessStateTypesDto ProcessStateTypes { get; set; }

    }
}
