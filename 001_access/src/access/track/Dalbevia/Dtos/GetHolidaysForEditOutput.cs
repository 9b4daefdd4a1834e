/*
 * Pairs the holidays edit DTO with a Cityname display string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetHolidaysForEditOutput
    {
		public CreateOrEditHolidaysDto Holidays { get; set; }

		public string Cityname { get; set; }

    }
}
