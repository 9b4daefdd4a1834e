/*
 * Calls the server's Expenses service with typed DTOs rather than DataTable. Reads pass arguments
 * as queryParameters; writes post the ExpenseDto or the Guid list as the body with the rest in the
 * query, and the id-only writes post an anonymous body.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using access.track.Dto;
using time.track.logic.Dtos;
using track.shared;

namespace access.track.ApiClient
{
    public class ProxyExpensesAppService : ProxyAppServiceBase, IExpensesAppService
    {
        public Task<List<ExpenseDto>> GetAllExpenses(string client) => GetAsync<List<ExpenseDto>>(nameof(GetAllExpenses), new { client });
        public Task<List<ExpenseTypeDto>> GetAllExpenseType(string client) => GetAsync<List<ExpenseTypeDto>>(nameof(GetAllExpenseType), new { client });
        /// <summary>
        /// A read that is posted rather than fetched: the Guid list becomes the body, which
        /// GetAsync could not carry because it takes no body.
        /// </summary>
        public Task<List<ExpenseWithApprovalsDto>> ExpenseList(string client, List<Guid> idEmployeesList, DateTime startDate, DateTime endDate, int option) => PostAsync<List<ExpenseWithApprovalsDto>>(nameof(ExpenseList), idEmployeesList, new { client, startDate, endDate, option });
        public Task<ExpenseDto> GetExpense(string client, Guid id) => GetAsync<ExpenseDto>(nameof(GetExpense), new { client, id });
        public Task<bool> AddOrUpdateExpense(string client, ExpenseDto expense) => PostAsync<bool>(nameof(AddOrUpdateExpense), expense, new { client });
        /// <summary>
        /// files goes as a query value beside the expense body.
        /// </summary>
        public Task<bool> AddExpense(string client, ExpenseDto expense, string files) => PostAsync<bool>(nameof(AddExpense), expense, new { client, files });
        public Task<bool> UpdateExpense(string client, ExpenseDto expense, string files) => PostAsync<bool>(nameof(UpdateExpense), expense, new { client, files });
        public Task<bool> DeleteExpense(string client, Guid id) => PostAsync<bool>(nameof(DeleteExpense), new { client, id });
        public Task<List<ExpenseAttachmentDto>> GetExpenseAttachmentListDtoByExpense(string client, Guid id) => GetAsync<List<ExpenseAttachmentDto>>(nameof(GetExpenseAttachmentListDtoByExpense), new { client, id });
        /// <summary>
        /// A download sent as a POST with id and client in the body, returning a FileDto.
        /// </summary>
        public Task<FileDto> DownloadExpenseFileById(Guid id, string client) => PostAsync<FileDto>(nameof(DownloadExpenseFileById), new { id, client });
        public Task<bool> DeleteExpenseFiles(string client, Guid id) => PostAsync<bool>(nameof(DeleteExpenseFiles), new { client, id });
    }
}
