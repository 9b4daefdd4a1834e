/*
 * Holds unpaged city filters: a general text filter and a name filter.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllCityForExcelInput
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

    }
}
