/*
 * Holds the department filters of the Excel input, field for field, with paging and sorting fields
 * inherited from PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDepartmentInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public string codeFilter { get; set; }

		public string cssFilter { get; set; }

		 public string DepartmentnameFilter { get; set; }

    }
}
