/*
 * Has the same filters as the Nationality export input, plus inherited paging and sorting.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllNationalityInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string nameFilter { get; set; }

    }
}
