/*
 * Request object that adds a free-text Filter and name and description text filters to ABP's
 * paging and sorting inputs.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllMovimentsDirectionInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        public string nameMovimentsDirectionFilter { get; set; }

        public string descriptionMovimentsDirectionFilter { get; set; }

    }
}
