/*
 * Request object that adds a free-text Filter and group and employee name filters to ABP's paging
 * and sorting inputs.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllGroupsEmployeesInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        public string GroupsnameFilter { get; set; }

        public string EmployeesnameFilter { get; set; }

    }
}
