/*
 * Holds one user picker option: a string Id and its DisplayName.
 */
using access.track.Dalbevia.Dtos;

namespace access.track.Dalbevia.Dtos
{
    public class MovimentsUsersLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
