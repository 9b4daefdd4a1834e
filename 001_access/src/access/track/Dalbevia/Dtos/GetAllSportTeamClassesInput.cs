/*
 * Has the same three filters as the export input, plus inherited paging and sorting.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllSportTeamClassesInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string codeFilter { get; set; }

		 public string nameFilter { get; set; }

		 public int enableFilter { get; set; }

    }
}
