/*
 * Export filters made only of strings: a free-text Filter and nine more string filters. Eight of
 * them share one stem, and seven of those are numbered 2 to 8. All are reference types, so any
 * left out of the request arrives as null.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllTimeZonesSchedulesForExcelInput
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
