/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAccessZonesForViewDto
    {
    }
}
