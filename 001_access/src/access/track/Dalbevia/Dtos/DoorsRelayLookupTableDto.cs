/*
 * Pairs a string Id with a display name for relay lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DoorsRelayLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
