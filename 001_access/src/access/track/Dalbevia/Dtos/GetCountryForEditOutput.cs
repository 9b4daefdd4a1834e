/*
 * Wraps the country create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetCountryForEditOutput
    {
		public CreateOrEditCountryDto Country { get; set; }

    }
}
