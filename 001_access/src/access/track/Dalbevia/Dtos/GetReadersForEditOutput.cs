/*
 * Wraps the readers create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetReadersForEditOutput
    {
		public CreateOrEditReadersDto Readers { get; set; }

    }
}
