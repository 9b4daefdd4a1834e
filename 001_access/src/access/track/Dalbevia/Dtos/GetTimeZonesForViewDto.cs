/*
 * Wraps a TimeZonesDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesForViewDto
    {
        public TimeZonesDto TimeZones { get; set; }
    }
}
