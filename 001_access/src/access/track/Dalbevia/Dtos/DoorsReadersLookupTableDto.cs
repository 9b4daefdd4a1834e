/*
 * Pairs a string Id with a display name for reader lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DoorsReadersLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
