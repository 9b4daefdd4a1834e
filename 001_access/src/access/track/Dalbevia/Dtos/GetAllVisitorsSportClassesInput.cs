/*
 * Paged, sorted query for visitor links to sport classes. Sorting, SkipCount and MaxResultCount
 * are inherited from PagedAndSortedResultRequestDto. The filters match the Excel export input
 * exactly, and each Max/Min pair is nullable, so either bound may be left out.
 */
using Abp.Application.Services.Dto;
using System;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSportClassesInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }
        public DateTime? MaxstartFilter { get; set; }
        public DateTime? MinstartFilter { get; set; }
        public DateTime? MaxstopFilter { get; set; }
        public DateTime? MinstopFilter { get; set; }
        public int? MaxclassesLimitFilter { get; set; }
        public int? MinclassesLimitFilter { get; set; }
        public string VisitorsnameFilter { get; set; }

        public string SportClassesnameFilter { get; set; }

    }
}
