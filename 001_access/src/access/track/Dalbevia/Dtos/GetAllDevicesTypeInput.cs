/*
 * Holds the device-type filters with paging and sorting fields inherited from
 * PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDevicesTypeInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

    }
}
