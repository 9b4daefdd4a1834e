/*
 * Pairs a string Id with a display name for door type lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DoorsDoorTypeLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
