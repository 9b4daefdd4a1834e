/*
 * Pairs the DevicesInbioConfigurations edit DTO with a Devicesname display string.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDevicesInbioConfigurationsForEditOutput
    {
		public CreateOrEditDevicesInbioConfigurationsDto DevicesInbioConfigurations { get; set; }

		public string Devicesname { get; set; }

    }
}
