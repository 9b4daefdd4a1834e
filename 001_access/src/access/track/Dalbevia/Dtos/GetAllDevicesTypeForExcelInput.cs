/*
 * Holds unpaged device-type filters on name and description, plus a general Filter.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllDevicesTypeForExcelInput
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

    }
}
