/*
 * Smallest paged and sorted request: ABP's skip count, page size and sorting, plus one free-text
 * Filter.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllForLookupTableInput: PagedAndSortedResultRequestDto
    {

        public string Filter { get; set; }
    }
}
