/*
 * Holds the card-profile filters of the Excel input, field for field, with paging and sorting
 * fields inherited from PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllCardProfileInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public string codeFilter { get; set; }

		public string unitPriceFilter { get; set; }

		public int activeFilter { get; set; }

    }
}
