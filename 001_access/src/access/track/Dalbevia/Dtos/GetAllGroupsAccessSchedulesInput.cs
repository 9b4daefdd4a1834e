/*
 * Request object that adds a free-text Filter, a nullable DateTime range, day, month and year
 * ranges, an enable flag and group, access-schedule and time-zone name filters to ABP's paging and
 * sorting inputs.
 */
using Abp.Application.Services.Dto;
using System;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllGroupsAccessSchedulesInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        /// <summary>
        /// Each DateTime? bound can be null, so a date range may be open on one side, and the day,
        /// month and year pairs are set independently.
        /// </summary>
        public DateTime? MaxdateFilter { get; set; }
        public DateTime? MindateFilter { get; set; }

        public int? MaxdayFilter { get; set; }
        public int? MindayFilter { get; set; }

        public int? MaxmonthFilter { get; set; }
        public int? MinmonthFilter { get; set; }

        public int? MaxyearFilter { get; set; }
        public int? MinyearFilter { get; set; }

        /// <summary>
        /// Non-nullable int, so an omitted value becomes 0.
        /// </summary>
        public int enableFilter { get; set; }


        public string GroupsnameFilter { get; set; }

        public string AccessSchedulesnameFilter { get; set; }

        public string TimeZonesnameFilter { get; set; }

    }
}
