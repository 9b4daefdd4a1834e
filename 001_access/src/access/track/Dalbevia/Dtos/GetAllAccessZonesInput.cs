/*
 * Holds the access-zone filters of the Excel input, plus paging and sorting fields inherited from
 * PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllAccessZonesInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public string codeFilter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public int enableFilter { get; set; }

		public int? MaxmaxCapacityFilter { get; set; }
		public int? MinmaxCapacityFilter { get; set; }
    }
}
