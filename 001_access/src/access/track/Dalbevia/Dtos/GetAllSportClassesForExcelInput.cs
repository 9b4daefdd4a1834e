/*
 * Export filters with no paging: string filters, an int enable flag, nullable start and stop date
 * ranges, and a nullable maxUsers range. Nullable bounds stay null when omitted.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllSportClassesForExcelInput
    {
		public string Filter { get; set; }

		public string codeFilter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		/// <summary>
		/// Not nullable, so it arrives as 0 when the request does not set it.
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
