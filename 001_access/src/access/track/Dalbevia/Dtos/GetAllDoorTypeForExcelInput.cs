/*
 * Holds unpaged door-type filters: an optional number range plus text filters on type name and
 * description.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllDoorTypeForExcelInput
    {
		public string Filter { get; set; }

		public int? MaxnumberFilter { get; set; }
		public int? MinnumberFilter { get; set; }

		public string typeNameFilter { get; set; }

		public string typeDescriptionFilter { get; set; }

    }
}
