/*
 * Pairs the devices edit DTO with a DevicesTypename display string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDevicesForEditOutput
    {
		public CreateOrEditDevicesDto Devices { get; set; }

		public string DevicesTypename { get; set; }

    }
}
