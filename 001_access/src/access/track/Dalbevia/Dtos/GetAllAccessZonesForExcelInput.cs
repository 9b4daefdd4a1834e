/*
 * Holds unpaged access-zone filters: text filters, an int enable flag that is 0 when omitted, and
 * an optional maximum-capacity range.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllAccessZonesForExcelInput
    {
		public string Filter { get; set; }

		public string codeFilter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public int enableFilter { get; set; }

		public int? MaxmaxCapacityFilter { get; set; }
		public int? MinmaxCapacityFilter { get; set; }
    }
}
