/*
 * Has the same filters as the export input: string filters and three nullable DateTime ranges,
 * each with Max and Min bounds. It also inherits Sorting, SkipCount and MaxResultCount from
 * PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllVisitorCardRequisitionInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string cardNumberFilter { get; set; }

		 
		public DateTime? MaxrequisitionDateFilter { get; set; }
		public DateTime? MinrequisitionDateFilter { get; set; }
		
		 
		public DateTime? MaxreturnDateFilter { get; set; }
		public DateTime? MinreturnDateFilter { get; set; }
		
		 public string originalNumberFilter { get; set; }

		 /// <summary>
		 /// Typed as string, so it holds one text value rather than a numeric range.
		 /// </summary>
		 public string balanceFilter { get; set; }

		 
		public DateTime? MaxexpiringDateFilter { get; set; }
		public DateTime? MinexpiringDateFilter { get; set; }
		
		
		 public string DevicesTypenameFilter { get; set; }
		 
		 		 public string CardProfilenameFilter { get; set; }
		 
		 		 public string VisitorsnameFilter { get; set; }
		 
		 
    }
}
