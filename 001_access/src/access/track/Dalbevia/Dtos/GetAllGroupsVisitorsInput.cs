/*
 * Request object that adds a free-text Filter and visitor and group name filters to ABP's paging
 * and sorting inputs.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllGroupsVisitorsInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        public string VisitorsnameFilter { get; set; }

        public string GroupsnameFilter { get; set; }

    }
}
