/*
 * Has the same string filters as the export input, plus paging and sorting inherited from the ABP
 * base class.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllMovimentsTypeInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string nameFilter { get; set; }

		 public string descriptionFilter { get; set; }

    }
}
