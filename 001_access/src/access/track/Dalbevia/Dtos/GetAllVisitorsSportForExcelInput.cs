/*
 * Holds the Excel export filters for visitor sport records. They are nullable Max/Min pairs for
 * daillyEntries, weekEntries, startDate and endDate, plus a free-text Filter and a visitor name
 * filter.
 */
using Abp.Application.Services.Dto;
using System;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSportForExcelInput
    {
		public string Filter { get; set; }

		public int? MaxdaillyEntriesFilter { get; set; }
		public int? MindaillyEntriesFilter { get; set; }
		public int? MaxweekEntriesFilter { get; set; }
		public int? MinweekEntriesFilter { get; set; }
		public DateTime? MaxstartDateFilter { get; set; }
		public DateTime? MinstartDateFilter { get; set; }
		public DateTime? MaxendDateFilter { get; set; }
		public DateTime? MinendDateFilter { get; set; }
		public string VisitorsnameFilter { get; set; }

    }
}
