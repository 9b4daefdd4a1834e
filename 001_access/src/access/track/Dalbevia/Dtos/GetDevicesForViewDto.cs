/*
 * Pairs a DevicesDto with a DevicesTypename display string for viewing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDevicesForViewDto
    {
		public DevicesDto Devices { get; set; }

		public string DevicesTypename { get; set; }

    }
}
