/*
 * Holds the document filters of the Excel input, with paging and sorting fields inherited from
 * PagedAndSortedResultRequestDto. Either expiration-date bound may be null.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllDocumentsInput : PagedAndSortedResultRequestDto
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
