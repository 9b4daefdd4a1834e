/*
 * Wraps the MovimentsDirection create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetMovimentsDirectionForEditOutput
    {
		public CreateOrEditMovimentsDirectionDto MovimentsDirection { get; set; }

    }
}
