/*
 * Has the same filters as the export input, with paging and sorting inherited. The pType bounds
 * are nullable, while finalFilter reads 0 when a request omits it.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllProcessStateTypesInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string descriptionFilter { get; set; }

		 
		public int? MaxpTypeFilter { get; set; }
		public int? MinpTypeFilter { get; set; }

		 public int finalFilter { get; set; }

    }
}
