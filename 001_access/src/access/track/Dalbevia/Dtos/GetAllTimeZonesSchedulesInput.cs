/*
 * Has the same ten string filters as the export input, nine besides Filter, each null when
 * omitted. It adds Sorting, SkipCount and MaxResultCount inherited from
 * PagedAndSortedResultRequestDto, so results can be paged and ordered.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllTimeZonesSchedulesInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 
		 public string TimeZonesnameFilter { get; set; }
		 
		 		 public string AccessSchedulesnameFilter { get; set; }
		 
		 		 public string AccessSchedulesname2Filter { get; set; }
		 
		 		 public string AccessSchedulesname3Filter { get; set; }
		 
		 		 public string AccessSchedulesname4Filter { get; set; }
		 
		 		 public string AccessSchedulesname5Filter { get; set; }
		 
		 		 public string AccessSchedulesname6Filter { get; set; }
		 
		 		 public string AccessSchedulesname7Filter { get; set; }
		 
		 		 public string AccessSchedulesname8Filter { get; set; }
		 
		 
    }
}
