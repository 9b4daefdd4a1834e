/*
 * Export filters with no paging or sorting. They are nullable start and end date ranges, each
 * bounded by a Max and a Min, plus three string filters. Any bound left out stays null.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllTimeZonesEmployeesSchedulesForExcelInput
    {
		public string Filter { get; set; }

		public DateTime? MaxstartDateFilter { get; set; }
		public DateTime? MinstartDateFilter { get; set; }

		public DateTime? MaxendDateFilter { get; set; }
		public DateTime? MinendDateFilter { get; set; }

		 public string TimeZonesnameFilter { get; set; }
		 
		 		 public string EmployeesnameFilter { get; set; }
		 
		 		 public string DevicesnameFilter { get; set; }
		 
		 
    }
}
