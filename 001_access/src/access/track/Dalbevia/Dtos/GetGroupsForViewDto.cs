/*
 * Wraps a GroupsDto as a single item for display.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetGroupsForViewDto
    {
        public GroupsDto Groups { get; set; }
    }
}
