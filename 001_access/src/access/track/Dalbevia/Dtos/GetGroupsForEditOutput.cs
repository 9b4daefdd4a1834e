/*
 * Wraps the groups create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetGroupsForEditOutput
    {
		public CreateOrEditGroupsDto Groups { get; set; }

    }
}
