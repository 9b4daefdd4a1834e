/*
 * Filter set for the employee-schedule export: a free-text Filter, a nullable DateTime range,
 * separate day, month and year ranges, an enable flag, and three text filters on access-schedule,
 * employee and time-zone names. It has no paging base, so it carries no skip count, page size or
 * sort order.
 */
using Abp.Application.Services.Dto;
using System;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllEmployeesSchedulesForExcelInput 
    {
        public string Filter { get; set; }

        /// <summary>
        /// The full-date bounds and the separate day, month and year bounds are independent
        /// properties, so a request may set either set, both or neither.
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
        /// Non-nullable, so it is 0 when it is not sent.
        /// </summary>
        public int enableFilter { get; set; }


        public string AccessSchedulesnameFilter { get; set; }

        public string EmployeesnameFilter { get; set; }

        public string TimeZonesnameFilter { get; set; }

    }
}
