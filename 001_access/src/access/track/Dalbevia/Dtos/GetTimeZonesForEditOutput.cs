/*
 * Wraps the time zones create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetTimeZonesForEditOutput
    {
		public CreateOrEditTimeZonesDto TimeZones { get; set; }

    }
}
