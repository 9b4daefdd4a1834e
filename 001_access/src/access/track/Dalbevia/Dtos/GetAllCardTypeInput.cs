/*
 * Holds the card-type filters of the Excel input plus paging and sorting fields inherited from
 * PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllCardTypeInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public int? MaxenumFilter { get; set; }
		public int? MinenumFilter { get; set; }

		public string descriptionFilter { get; set; }

    }
}
