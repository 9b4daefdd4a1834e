/*
 * Carries the query for a paged, sorted list of visitor links to access zones. Paging and sort
 * order come from ABP's PagedAndSortedResultRequestDto through Sorting, SkipCount and
 * MaxResultCount. The properties declared here only add filters, and they match the Excel export
 * input field for field.
 */
using Abp.Application.Services.Dto;
using System;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSportAccessZonesInput : PagedAndSortedResultRequestDto
    {
        public string Filter { get; set; }
        public int? MaxtypeFilter { get; set; }
        public int? MintypeFilter { get; set; }
        /// <summary>
        /// A lone nullable Guid, not a Max/Min pair like its neighbours.
        /// </summary>
        public Guid? idTypeFilter { get; set; }
        public DateTime? MaxstartDateFilter { get; set; }
        public DateTime? MinstartDateFilter { get; set; }
        public DateTime? MaxendDateFilter { get; set; }
        public DateTime? MinendDateFilter { get; set; }
        public int? MaxclassesLimitFilter { get; set; }
        public int? MinclassesLimitFilter { get; set; }
        public int? MaxdailyEntriesFilter { get; set; }
        public int? MindailyEntriesFilter { get; set; }
        public int? MaxweekEntriesFilter { get; set; }
        public int? MinweekEntriesFilter { get; set; }
        public int? MaxmonthEntriesFilter { get; set; }
        public int? MinmonthEntriesFilter { get; set; }
        /// <summary>
        /// Typed as string while the other numeric fields are nullable int ranges.
        /// </summary>
        public string balanceFilter { get; set; }
        public string VisitorsnameFilter { get; set; }

        public string AccessZonesnameFilter { get; set; }

    }
}
