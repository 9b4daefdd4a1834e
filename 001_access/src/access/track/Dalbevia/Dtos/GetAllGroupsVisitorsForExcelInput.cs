/*
 * Export filter set with a free-text Filter and text filters on visitor and group names, and no
 * paging or sorting.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllGroupsVisitorsForExcelInput 
    {
        public string Filter { get; set; }

        public string VisitorsnameFilter { get; set; }

        public string GroupsnameFilter { get; set; }

    }
}
