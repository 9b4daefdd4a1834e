/*
 * Holds unpaged card-profile filters. unitPriceFilter is a string, and activeFilter is an int that
 * is 0 when omitted.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllCardProfileForExcelInput
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public string codeFilter { get; set; }

		public string unitPriceFilter { get; set; }

		public int activeFilter { get; set; }

    }
}
