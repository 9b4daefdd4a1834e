/*
 * Export filter set with a free-text Filter and text filters on group and employee names; it
 * carries no paging or sorting.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllGroupsEmployeesForExcelInput 
    {
        public string Filter { get; set; }

        public string GroupsnameFilter { get; set; }

        public string EmployeesnameFilter { get; set; }

    }
}
