/*
 * Export filters with no paging: string filters plus two non-nullable int flags, which read as 0
 * when a request leaves them out.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllProfileForExcelInput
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
