/*
 * Export filters with no paging or sorting: nullable DateTime ranges for date, initHour and
 * endHour, a nullable visitorNumber range, and one string filter. Any bound left out of the
 * request stays null.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSchedulesForExcelInput
    {
		public string Filter { get; set; }

		public DateTime? MaxdateFilter { get; set; }
		public DateTime? MindateFilter { get; set; }

		public DateTime? MaxinitHourFilter { get; set; }
		public DateTime? MininitHourFilter { get; set; }

		public DateTime? MaxendHourFilter { get; set; }
		public DateTime? MinendHourFilter { get; set; }

		public int? MaxvisitorNumberFilter { get; set; }
		public int? MinvisitorNumberFilter { get; set; }

		 public string VisitorsnameFilter { get; set; }
		 
		 
    }
}
