/*
 * Holds a free-text filter and a name filter, with no paging.
 */
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllNationalityForExcelInput
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

    }
}
