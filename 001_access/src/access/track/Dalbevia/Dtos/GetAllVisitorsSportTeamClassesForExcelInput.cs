/*
 * Holds the Excel export filters for visitor links to team sport classes. They are nullable start
 * and stop Max/Min pairs, a free-text Filter, and two name filters.
 */
using Abp.Application.Services.Dto;
using System;
using Abp.Runtime.Validation;
using System.ComponentModel.DataAnnotations;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorsSportTeamClassesForExcelInput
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
