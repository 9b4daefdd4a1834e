/*
 * Holds the Excel export filters for visitor links to sport classes. They are a free-text Filter,
 * nullable Max/Min pairs for start, stop and classesLimit, and visitor and class name filters.
 */
using Abp.Application.Services.Dto;
using System;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSportClassesForExcelInput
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
