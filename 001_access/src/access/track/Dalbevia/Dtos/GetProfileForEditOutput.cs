/*
 * Wraps the profile create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetProfileForEditOutput
    {
		public CreateOrEditProfileDto Profile { get; set; }

    }
}
