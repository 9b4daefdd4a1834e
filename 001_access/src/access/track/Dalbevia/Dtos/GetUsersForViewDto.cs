/*
 * Wraps a UsersDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetUsersForViewDto
    {
        public UsersDto Users { get; set; }
    }
}
