/*
 * Holds the same access-schedule filters as the Excel input. It also inherits paging and sorting
 * fields (Sorting, SkipCount, MaxResultCount) from ABP's PagedAndSortedResultRequestDto. Each
 * Max/Min bound may be null on its own.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllAccessSchedulesInput : PagedAndSortedResultRequestDto
    {
		public string Filter { get; set; }

		public string codeFilter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public int enableFilter { get; set; }

		public DateTime? MaxstartFilter { get; set; }
		public DateTime? MinstartFilter { get; set; }

		public DateTime? MaxstopFilter { get; set; }
		public DateTime? MinstopFilter { get; set; }
    }
}
