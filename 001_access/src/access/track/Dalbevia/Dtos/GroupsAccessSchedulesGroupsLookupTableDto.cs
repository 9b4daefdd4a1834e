/*
 * Holds one group picker option: a string Id and its DisplayName.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GroupsAccessSchedulesGroupsLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
