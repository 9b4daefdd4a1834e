/*
 * Request object that adds group filters to ABP's paging and sorting inputs: a free-text Filter,
 * name, code, base and description text, an enable flag, and daily and weekly entry ranges.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllGroupsInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        public string nameFilter { get; set; }
        public string codeFilter { get; set; }
        public string baseFilter { get; set; }
        public string descriptionFilter { get; set; }

        /// <summary>
        /// A plain int, so an omitted value and an explicit 0 look the same.
        /// </summary>
        public int enableFilter { get; set; }

        /// <summary>
        /// Nullable Max/Min pairs let either end of the entry-count ranges stay unset instead of
        /// defaulting to 0.
        /// </summary>
        public int? MaxdaillyEntriesFilter { get; set; }
        public int? MindaillyEntriesFilter { get; set; }

        public int? MaxweekEntriesFilter { get; set; }
        public int? MinweekEntriesFilter { get; set; }

    }
}
