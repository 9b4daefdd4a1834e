/*
 * Expense operations: listing expenses and expense types, filtered listing with approvals, single
 * lookup, create, update and delete, and attachment listing, download and deletion. Most methods
 * take client first, but DownloadExpenseFileById takes the Guid first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Abp.Application.Services;
using access.track.Dto;
using time.track.logic.Dtos;

namespace track.shared
{
    public interface IExpensesAppService
    {
        Task<List<ExpenseDto>> GetAllExpenses(string client);
        Task<List<ExpenseTypeDto>> GetAllExpenseType(string client);
        /// <summary>
        /// option is a plain int with no enum in the signature; the employee ids and date range are
        /// passed alongside it.
        /// </summary>
        Task<List<ExpenseWithApprovalsDto>> ExpenseList(string client,
            List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, int option);

        Task<ExpenseDto> GetExpense(string client, Guid id);

        /// <summary>
        /// Takes no files argument, unlike AddExpense and UpdateExpense, which take files as one
        /// string.
        /// </summary>
        Task<bool> AddOrUpdateExpense(string client, ExpenseDto expense);

        Task<bool> AddExpense(string client, ExpenseDto expense, string files);
        Task<bool> UpdateExpense(string client, ExpenseDto expense, string files);
        Task<bool> DeleteExpense(string client, Guid id);
        Task<List<ExpenseAttachmentDto>> GetExpenseAttachmentListDtoByExpense(string client, Guid id);
        Task<FileDto> DownloadExpenseFileById(Guid id, string client);
        Task<bool> DeleteExpenseFiles(string client, Guid id);
    }
}
