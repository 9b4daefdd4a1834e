/*
 * Carries the query parameters for a paged and sorted listing. These are a free-text Filter,
 * Max/Min pairs that bound numeric and date values, and single-value string, Guid and int filters.
 * Every member is an auto-property with no logic of its own. How each value narrows the results is
 * decided wherever this object is read.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    /// <summary>
    /// Deriving from ABP's PagedAndSortedResultRequestDto adds the Sorting, SkipCount and
    /// MaxResultCount request fields on top of the filters declared here.
    /// </summary>
    public class GetAllMovimentsInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		
		/// <summary>
		/// Each Max/Min pair uses nullable types, so a request that omits a bound leaves it null
		/// rather than 0. The same pattern repeats for the month, year, date and later ranges.
		/// </summary>
		public int? MaxdayFilter { get; set; }
		public int? MindayFilter { get; set; }
		
		
		public int? MaxmonthFilter { get; set; }
		public int? MinmonthFilter { get; set; }
		
		
		public int? MaxyearFilter { get; set; }
		public int? MinyearFilter { get; set; }
		
		
		public DateTime? MaxdateFilter { get; set; }
		public DateTime? MindateFilter { get; set; }
		
		
		/// <summary>
		/// Nullable, so a request that leaves it out yields null.
		/// </summary>
		public Guid? deviceFilter { get; set; }
		
		
		public string photoFilter { get; set; }
		
		
		/// <summary>
		/// Unlike the ranges, this and the later int flags are not nullable, so an omitted value
		/// arrives as 0. Being int rather than bool, each can hold more than two states.
		/// </summary>
		public int ignoredFilter { get; set; }
		
		
		public int manualyClassifiedFilter { get; set; }
		
		
		public string justificationFilter { get; set; }
		
		
		public int? MaxworkCodeFilter { get; set; }
		public int? MinworkCodeFilter { get; set; }
		
		
		public int? MaxaprovmentLevelFilter { get; set; }
		public int? MinaprovmentLevelFilter { get; set; }
		
		
		public Guid? idUserJustFilter { get; set; }
		
		
		public string justificationObsFilter { get; set; }
		
		
		public DateTime? MaxdateAddFilter { get; set; }
		public DateTime? MindateAddFilter { get; set; }
		
		
		public int? MaxinsertTypeFilter { get; set; }
		public int? MininsertTypeFilter { get; set; }
		
		
		/// <summary>
		/// The latitude and longitude bounds are double?, so range ends can be fractional
		/// coordinates.
		/// </summary>
		public double? MaxlatitudeFilter { get; set; }
		public double? MinlatitudeFilter { get; set; }
		
		
		public double? MaxlongitudeFilter { get; set; }
		public double? MinlongitudeFilter { get; set; }
		
		
		public int? MaxautomaticInOutFilter { get; set; }
		public int? MinautomaticInOutFilter { get; set; }
		
		
		public int approvedFilter { get; set; }
		
		
		public string infoStringFilter { get; set; }
		
		
		public int isTimeMovimentFilter { get; set; }
		
		
		public int isAccessMovimentFilter { get; set; }
		
		
		public int approvedBySuperiorFilter { get; set; }
		
		
		public int? MaxeventTypeFilter { get; set; }
		public int? MineventTypeFilter { get; set; }
		
		 public string EmployeesnameFilter { get; set; }
		 
		 		 public string UsersnameFilter { get; set; }
		 
		 		 public string DoorsdoorNameFilter { get; set; }
		 
		 		 public string MovimentsTypenameFilter { get; set; }
		 
		 		 public string MovimentsDirectionnameMovimentsDirectionFilter { get; set; }
		 
		 
    }
}
