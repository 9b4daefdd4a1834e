/*
 * Group export filters: a free-text Filter, text filters on name, code, base and description, an
 * enable flag, and nullable daily and weekly entry ranges. It has no paging or sorting.
 */
using Abp.Application.Services.Dto;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllGroupsForExcelInput 
    {
        public string Filter { get; set; }

        public string nameFilter { get; set; }
        public string codeFilter { get; set; }
        public string baseFilter { get; set; }
        public string descriptionFilter { get; set; }

        /// <summary>
        /// Not nullable, so it is 0 whenever the request does not set it.
        /// </summary>
        public int enableFilter { get; set; }

        /// <summary>
        /// int? bounds, so the daily and weekly entry counts can each be limited on one side only,
        /// with the other left null.
        /// </summary>
        public int? MaxdaillyEntriesFilter { get; set; }
        public int? MindaillyEntriesFilter { get; set; }

        public int? MaxweekEntriesFilter { get; set; }
        public int? MinweekEntriesFilter { get; set; }

    }
}
