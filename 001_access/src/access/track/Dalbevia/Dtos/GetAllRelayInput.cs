/*
 * Has the same filters as the export input, including the nullable relayNumber range, with paging
 * and sorting inherited from the ABP base class.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllRelayInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 
		public int? MaxrelayNumberFilter { get; set; }
		public int? MinrelayNumberFilter { get; set; }

		 public string relayNameFilter { get; set; }

		 public string relayDescriptionFilter { get; set; }

    }
}
