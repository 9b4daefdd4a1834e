/*
 * Same as GetDevicesForViewDto, but it also carries a DevicesInbioConfigurationsDto alongside the
 * device.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDevicesForViewDto2
    {
		public DevicesDto Devices { get; set; }

        public DevicesInbioConfigurationsDto DevicesInbioConfigurations { get; set; }

        public string DevicesTypename { get; set; }

    }
}
