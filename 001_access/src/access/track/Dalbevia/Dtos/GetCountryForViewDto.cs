/*
 * Wraps a CountryDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetCountryForViewDto
    {
        public CountryDto Country { get; set; }
    }
}
