/*
 * Holds the filters for an Excel export of visitor links to access zones. It has the same fields
 * as GetAllVisitorsSportAccessZonesInput but does not inherit paging or sorting. Each numeric or
 * date range is split into a nullable Max and Min pair, so a caller can send one bound, both or
 * neither.
 */
using Abp.Application.Services.Dto;
using System;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSportAccessZonesForExcelInput
    {
		public string Filter { get; set; }

		public int? MaxtypeFilter { get; set; }
		public int? MintypeFilter { get; set; }
		/// <summary>
		/// A single nullable Guid with no Max/Min pair, unlike the ranges around it.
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
		/// A plain string, not a numeric range like the entry counts above it.
		/// </summary>
		public string balanceFilter { get; set; }
		public string VisitorsnameFilter { get; set; }

		public string AccessZonesnameFilter { get; set; }

    }
}
