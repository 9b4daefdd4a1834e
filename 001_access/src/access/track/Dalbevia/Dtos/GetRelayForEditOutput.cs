/*
 * Wraps the relay create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetRelayForEditOutput
    {
		public CreateOrEditRelayDto Relay { get; set; }

    }
}
