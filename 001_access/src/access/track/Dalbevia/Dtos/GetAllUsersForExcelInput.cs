/*
 * Export filters with no paging: string filters, a nullable Guid filter, three int flags and a
 * nullable adminApproval range. The flags are not nullable, so each reads 0 when a request omits
 * it.
 */
using System;
using Abp.Application.Services.Dto;

namespace access.track.Dalbevia.Dtos
{
    public class GetAllUsersForExcelInput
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
		/// Nullable, so an omitted value stays null rather than taking a default Guid.
		/// </summary>
		public Guid? idEmployeesFilter { get; set; }

		public int automaticApprovalFilter { get; set; }

		public int changePasswordNextLoginFilter { get; set; }

		public int? MaxadminApprovalFilter { get; set; }
		public int? MinadminApprovalFilter { get; set; }

    }
}
