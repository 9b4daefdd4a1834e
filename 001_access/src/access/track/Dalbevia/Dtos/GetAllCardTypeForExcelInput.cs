/*
 * Holds unpaged card-type filters: free text, description and an optional min/max range on enum.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllCardTypeForExcelInput
    {
		public string Filter { get; set; }

		public int? MaxenumFilter { get; set; }
		public int? MinenumFilter { get; set; }

		public string descriptionFilter { get; set; }

    }
}
