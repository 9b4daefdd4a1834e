/*
 * Wraps a NationalityDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetNationalityForViewDto
    {
        public NationalityDto Nationality { get; set; }
    }
}
