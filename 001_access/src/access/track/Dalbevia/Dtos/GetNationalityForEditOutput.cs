/*
 * Wraps the nationality create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetNationalityForEditOutput
    {
		public CreateOrEditNationalityDto Nationality { get; set; }

    }
}
