/*
 * Has the same filters as the export input, including the nullable readerNumber range, with paging
 * and sorting inherited from the ABP base class.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllReadersInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 
		public int? MaxreaderNumberFilter { get; set; }
		public int? MinreaderNumberFilter { get; set; }

		 public string readerNameFilter { get; set; }

		 public string readerDescriptionFilter { get; set; }

    }
}
