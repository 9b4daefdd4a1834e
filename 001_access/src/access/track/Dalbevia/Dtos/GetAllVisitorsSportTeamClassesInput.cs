/*
 * Paged, sorted query for visitor links to team sport classes. Paging comes from
 * PagedAndSortedResultRequestDto, and the filters match the Excel export input, including nullable
 * start and stop ranges.
 */
using Abp.Application.Services.Dto;
using System;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSportTeamClassesInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }
        public DateTime? MaxstartFilter { get; set; }
        public DateTime? MinstartFilter { get; set; }
        public DateTime? MaxstopFilter { get; set; }
        public DateTime? MinstopFilter { get; set; }
        public string VisitorsnameFilter { get; set; }

        public string SportTeamClassesnameFilter { get; set; }

    }
}
