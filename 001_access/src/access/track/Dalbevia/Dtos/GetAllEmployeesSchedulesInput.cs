/*
 * Request object that adds a free-text Filter, a nullable DateTime range, day, month and year
 * ranges, an enable flag and three name filters to ABP's paging and sorting inputs.
 */
using Abp.Application.Services.Dto;
using System;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllEmployeesSchedulesInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }

        /// <summary>
        /// DateTime? lets either end of the date range be left null; the day, month and year bounds
        /// below are separate and can be set on their own.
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
        /// Plain int, so a request that leaves it out yields 0.
        /// </summary>
        public int enableFilter { get; set; }


        public string AccessSchedulesnameFilter { get; set; }

        public string EmployeesnameFilter { get; set; }

        public string TimeZonesnameFilter { get; set; }

    }
}
