/*
 * Has the same filters as the export input, with paging and sorting inherited. activeFilter reads
 * 0 when omitted.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllTimeZonesInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public int activeFilter { get; set; }

		 public string nameFilter { get; set; }

		 
		public int? MaxnumberFilter { get; set; }
		public int? MinnumberFilter { get; set; }

    }
}
