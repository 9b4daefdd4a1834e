/*
 * Has the same filters as the export input, with Sorting, SkipCount and MaxResultCount inherited
 * from PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllSportClassesInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string codeFilter { get; set; }

		 public string nameFilter { get; set; }

		 public string descriptionFilter { get; set; }

		 /// <summary>
		 /// Not nullable, so it reads 0 when omitted, unlike the nullable date and maxUsers bounds.
		 /// </summary>
		 public int enableFilter { get; set; }

		 
		public DateTime? MaxstartFilter { get; set; }
		public DateTime? MinstartFilter { get; set; }
		
		 
		public DateTime? MaxstopFilter { get; set; }
		public DateTime? MinstopFilter { get; set; }

		 public string daysWeekFilter { get; set; }

		 
		public int? MaxmaxUsersFilter { get; set; }
		public int? MinmaxUsersFilter { get; set; }

    }
}
