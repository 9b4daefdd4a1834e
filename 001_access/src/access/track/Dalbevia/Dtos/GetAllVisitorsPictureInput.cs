/*
 * Has the same filters as the export input, with paging and sorting inherited. The imageBytes
 * bounds are byte?, so each is null or a value from 0 to 255.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsPictureInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string imageNameFilter { get; set; }

		 
		public byte? MaximageBytesFilter { get; set; }
		public byte? MinimageBytesFilter { get; set; }

		 
		 public string VisitorsnameFilter { get; set; }
		 
		 
    }
}
