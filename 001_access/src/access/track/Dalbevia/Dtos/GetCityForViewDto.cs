/*
 * Wraps a CityDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetCityForViewDto
    {
        public CityDto City { get; set; }
    }
}
