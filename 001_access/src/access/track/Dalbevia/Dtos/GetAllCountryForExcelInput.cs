/*
 * Holds unpaged country filters: a general text filter and a name filter.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAllCountryForExcelInput
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

    }
}
