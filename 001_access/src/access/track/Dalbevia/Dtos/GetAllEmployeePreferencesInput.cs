/*
 * Request object that adds a free-text Filter, optional year and month ranges and a process-state
 * description filter to ABP's paging and sorting inputs.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllEmployeePreferencesInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        /// <summary>
        /// Each bound is int?, so a caller can set only a lower or an upper year or month and leave
        /// the other null.
        /// </summary>
        public int? MaxyearFilter { get; set; }
        public int? MinyearFilter { get; set; }

        public int? MaxmonthFilter { get; set; }
        public int? MinmonthFilter { get; set; }

        public string ProcessStateTypesdescriptionFilter { get; set; }

    }
}
