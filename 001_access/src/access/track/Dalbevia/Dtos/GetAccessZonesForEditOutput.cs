/*
 * Wraps a CreateOrEditAccessZonesDto in one property named AccessControl, which is null until
 * assigned.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetAccessZonesForEditOutput
    {
		public CreateOrEditAccessZonesDto AccessControl { get; set; }
    }
}
