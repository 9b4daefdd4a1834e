/*
 * Holds one access-zone picker option: a string Id and its DisplayName.
 */
namespace access.track.Dalbevia.Dtos
{
    public class VisitorsSportAccessZonesAccessZonesLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
