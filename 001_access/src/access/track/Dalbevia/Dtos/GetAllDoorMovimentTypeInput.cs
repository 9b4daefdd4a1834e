/*
 * Holds the DoorMovimentType filters with paging and sorting fields inherited from
 * PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDoorMovimentTypeInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public string nameDoorMovimentTypeFilter { get; set; }

		public string descriptionDoorMovimentTypeFilter { get; set; }

    }
}
