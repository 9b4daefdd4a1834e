/*
 * Has the same filters as the export input, with Sorting, SkipCount and MaxResultCount inherited
 * from PagedAndSortedResultRequestDto.
 */
using Abp.Application.Services.Dto;
using System;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllUsersInput : PagedAndSortedResultRequestDto
    {

		public string Filter { get; set; }

		 public string nameFilter { get; set; }

		 public string emailFilter { get; set; }

		 public string usernameFilter { get; set; }

		 public string usernameADFilter { get; set; }

		 public string passwordFilter { get; set; }

		 public int activeFilter { get; set; }

		 public string phoneFilter { get; set; }

		 		/// <summary>
		 		/// Nullable, so an omitted value stays null.
		 		/// </summary>
		 		public Guid? idEmployeesFilter { get; set; }
		 

		 /// <summary>
		 /// This and changePasswordNextLoginFilter are plain ints that read 0 when omitted, while
		 /// the adminApproval bounds below are nullable.
		 /// </summary>
		 public int automaticApprovalFilter { get; set; }

		 public int changePasswordNextLoginFilter { get; set; }

		 
		public int? MaxadminApprovalFilter { get; set; }
		public int? MinadminApprovalFilter { get; set; }

    }
}
