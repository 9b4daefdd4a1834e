/*
 * Wraps the MovimentsType create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetMovimentsTypeForEditOutput
    {
		public CreateOrEditMovimentsTypeDto MovimentsType { get; set; }

    }
}
