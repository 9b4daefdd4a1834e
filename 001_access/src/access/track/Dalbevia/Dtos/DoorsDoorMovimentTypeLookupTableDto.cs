/*
 * Pairs a string Id with a display name for door moviment type lookups.
 */
namespace access.track.Dalbevia.Dtos
{
    public class DoorsDoorMovimentTypeLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
