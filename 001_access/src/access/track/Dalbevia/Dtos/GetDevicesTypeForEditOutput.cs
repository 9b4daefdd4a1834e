/*
 * Wraps the devices type create-or-edit DTO that is returned for editing.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetDevicesTypeForEditOutput
    {
		public CreateOrEditDevicesTypeDto DevicesType { get; set; }

    }
}
