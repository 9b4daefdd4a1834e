/*
 * Pairs a HolidaysDto with a Cityname display string for viewing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetHolidaysForViewDto
    {
		public HolidaysDto Holidays { get; set; }

		public string Cityname { get; set; }

    }
}
