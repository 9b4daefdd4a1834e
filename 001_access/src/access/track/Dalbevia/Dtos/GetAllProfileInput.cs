/*
 * Matches the export input member for member, and adds Sorting, SkipCount and MaxResultCount
 * through PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllProfileInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string nameFilter { get; set; }

		 public string descriptionFilter { get; set; }

		 public string worktypeFilter { get; set; }

		 public string codeFilter { get; set; }

		 public int availableToAllDepartmentsFilter { get; set; }

		 public int enabledFilter { get; set; }

    }
}
