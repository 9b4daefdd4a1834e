/*
 * Has the same filters as the export input: three nullable DateTime ranges, a nullable int range
 * and a string. It also inherits Sorting, SkipCount and MaxResultCount from
 * PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSchedulesInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 
		public DateTime? MaxdateFilter { get; set; }
		public DateTime? MindateFilter { get; set; }
		
		 
		/// <summary>
		/// Typed as DateTime? although the names speak of hours, so each bound carries a full date
		/// and time value.
		/// </summary>
		public DateTime? MaxinitHourFilter { get; set; }
		public DateTime? MininitHourFilter { get; set; }
		
		 
		public DateTime? MaxendHourFilter { get; set; }
		public DateTime? MinendHourFilter { get; set; }
		
		
		 
		public int? MaxvisitorNumberFilter { get; set; }
		public int? MinvisitorNumberFilter { get; set; }
		
		 public string VisitorsnameFilter { get; set; }
		 
		 
    }
}
