/*
 * Export filters: two strings and an int flag that reads 0 when omitted, with no paging.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllSportTeamClassesForExcelInput
    {
		public string Filter { get; set; }

		public string codeFilter { get; set; }

		public string nameFilter { get; set; }

		public int enableFilter { get; set; }

    }
}
