/*
 * Wraps the users create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetUsersForEditOutput
    {
		public CreateOrEditUsersDto Users { get; set; }

    }
}
