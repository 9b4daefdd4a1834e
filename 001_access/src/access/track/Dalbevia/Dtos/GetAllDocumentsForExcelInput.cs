/*
 * Holds unpaged document filters: text on name, description and path, an optional expiration-date
 * range, and EmployeesnameFilter.
 */
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDocumentsForExcelInput
    {
		public string Filter { get; set; }

		public string nameFilter { get; set; }

		public string descriptionFilter { get; set; }

		public string pathFilter { get; set; }

		public DateTime? MaxexpirationDateFilter { get; set; }
		public DateTime? MinexpirationDateFilter { get; set; }

		 public string EmployeesnameFilter { get; set; }

    }
}
