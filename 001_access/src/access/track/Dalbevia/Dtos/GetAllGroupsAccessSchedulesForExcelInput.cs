/*
 * Filter set for the group access-schedule export: a free-text Filter, a nullable DateTime range,
 * day, month and year ranges, an enable flag, and text filters on group, access-schedule and
 * time-zone names. It has no paging or sorting members.
 */
using Abp.Application.Services.Dto;
using System;


namespace access.track.Dalbevia.Dtos
{
    public class GetAllGroupsAccessSchedulesForExcelInput 
    {
        public string Filter { get; set; }

        /// <summary>
        /// The date bounds and the day, month and year bounds are separate nullable pairs, so any
        /// of them can be left unset.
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
        /// Defaults to 0 when it is omitted, because it is not nullable.
        /// </summary>
        public int enableFilter { get; set; }


        public string GroupsnameFilter { get; set; }

        public string AccessSchedulesnameFilter { get; set; }

        public string TimeZonesnameFilter { get; set; }

    }
}
