/*
 * Has the same filters as the export input: two nullable DateTime ranges and three strings. It
 * also inherits Sorting, SkipCount and MaxResultCount from PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllTimeZonesVisitorsSchedulesInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 
		public DateTime? MaxstartDateFilter { get; set; }
		public DateTime? MinstartDateFilter { get; set; }
		
		 
		public DateTime? MaxendDateFilter { get; set; }
		public DateTime? MinendDateFilter { get; set; }
		
		
		 public string TimeZonesnameFilter { get; set; }
		 
		 		 public string VisitorsnameFilter { get; set; }
		 
		 		 public string DevicesnameFilter { get; set; }
		 
		 
    }
}
