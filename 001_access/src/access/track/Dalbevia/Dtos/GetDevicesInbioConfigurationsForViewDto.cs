/*
 * Pairs a DevicesInbioConfigurationsDto with a Devicesname string for viewing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDevicesInbioConfigurationsForViewDto
    {
		public DevicesInbioConfigurationsDto DevicesInbioConfigurations { get; set; }

		public string Devicesname { get; set; }

    }
}
