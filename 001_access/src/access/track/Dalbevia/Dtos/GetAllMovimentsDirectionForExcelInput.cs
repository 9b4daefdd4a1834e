/*
 * Export filter set with a free-text Filter and name and description text filters for movement
 * directions; it has no paging or sorting.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllMovimentsDirectionForExcelInput 
    {
        public string Filter { get; set; }

        public string nameMovimentsDirectionFilter { get; set; }

        public string descriptionMovimentsDirectionFilter { get; set; }

    }
}
