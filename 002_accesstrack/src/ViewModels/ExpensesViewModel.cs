/*
 * Lists, filters, opens and deletes expenses for every employee in the login's list, over a range
 * that starts as the current month. FetchExpensesAsync is the one reload path: appearing, refresh,
 * closing the editor popup, a confirmed delete and a new date filter all call it. It replaces the
 * collection and re-raises Title, so the count in the heading follows. Editing reads the full
 * expense from the server first; a new one is built locally for the logged employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Common;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.ViewModels.Base;
using access.track.Views;
using access.track.Views.DisplayWindows;
using Acr.UserDialogs;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;
using time.track.logic.Dtos;
using track.shared;
using Xamarin.Forms;

namespace access.track.ViewModels
{
    /// <summary>
    /// The expenses of the user's employees in a period. New and a row open ExpensesAddFilesView;
    /// the list is fetched again when it closes.
    /// </summary>
    public class ExpensesViewModel : XamarinViewModel
    {
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IExpensesAppService _expensesAppService;
        private readonly ProxyFileUploadControllerService _proxyFileUploadControllerService;

        /// <summary>
        /// The functions granted to the logged-in user; ExpensesView shows its New button from it.
        /// </summary>
        public List<time.track.logic.Dtos.FunctionDto> FunctionDtoList => _accessTokenManager.ResultLogin.FunctionDtoList;

        public ObservableRangeCollection<ExpenseWithApprovalsDto> Expenses { get; } = new ObservableRangeCollection<ExpenseWithApprovalsDto>();

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public string Title
        {
            // Computed from Expenses.Count with no setter, so FetchExpensesAsync announces its
            // change by hand after each reload.
            get { return L.LocalizeWithParantheses("Expenses", Expenses.Count); }
        }

        public ICommand PageAppearingCommand => AsyncCommand.Create(FetchExpensesAsync);
        public ICommand RefreshCommand => AsyncCommand.Create(FetchExpensesAsync);
        public ICommand BtnNewCommand => AsyncCommand.Create(NewExpenseAsync);
        public ICommand BtnConsultCommand => AsyncCommand.Create(ConsultAsync);
        /// <summary>
        /// These take the tapped or deleted row as their parameter and cast it with as.
        /// </summary>
        public Command ItemTappedCommand { get; }
        public Command DeleteCommand { get; }

        public ExpensesViewModel(IAccessTokenManager accessTokenManager, IExpensesAppService expensesAppService, ProxyFileUploadControllerService proxyFileUploadControllerService)
        {
            _accessTokenManager = accessTokenManager;
            _expensesAppService = expensesAppService;
            _proxyFileUploadControllerService = proxyFileUploadControllerService;

            // The current month, as the other list pages start.
            StartDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // First of the next month minus one day: a start on the 1st of a 30-day month ends on
            // the 30th.
            EndDate = StartDate.AddMonths(1).AddDays(-1);

            ItemTappedCommand = new Command(async item => await EditExpenseAsync(item as ExpenseWithApprovalsDto));
            DeleteCommand = new Command(async item => await DeleteExpenseAsync(item as ExpenseWithApprovalsDto));
        }

        private string Client => _accessTokenManager.ResultLogin.UserDto.Client;

        private async Task FetchExpensesAsync()
        {
            try
            {
                // IsBusy is set directly rather than through SetBusyAsync, so no loading dialog
                // shows; finally clears it after an error too.
                IsBusy = true;
                var employees = _accessTokenManager.ResultLogin.EmployeeList.Select(e => e.IdEmployees).ToList();
                var result = await _expensesAppService.ExpenseList(Client, employees, StartDate, EndDate, 0);
                // A null result empties the list instead of keeping the old rows.
                Expenses.ReplaceRange(result ?? new List<ExpenseWithApprovalsDto>());
                RaisePropertyChanged(() => Title);
            }
            catch (Exception)
            {
                // Any failure ends in one toast, and Expenses keeps the rows it had.
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorLoadingData"));
            }
            finally
            {
                IsBusy = false;
            }
        }

        private Task NewExpenseAsync()
        {
            return OpenExpenseAsync(new ExpenseDto { IsNew = true, IdEmployees = _accessTokenManager.ResultLogin.UserDto.IdEmployees });
        }

        private async Task EditExpenseAsync(ExpenseWithApprovalsDto item)
        {
            try
            {
                // The row is a list summary; the full expense is read by its id, and a null answer
                // opens nothing.
                var expense = await _expensesAppService.GetExpense(Client, item.Id);
                if (expense != null)
                {
                    await OpenExpenseAsync(expense);
                }
            }
            catch (Exception)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
            }
        }

        private async Task OpenExpenseAsync(ExpenseDto expense)
        {
            var popUpPage = new ExpensesAddFilesView(_proxyFileUploadControllerService, expense);
            await PopupNavigation.Instance.PushAsync(popUpPage, true);
            // Waits for the popup to close, whatever its result, so saves and cancels both reload
            // the list.
            await popUpPage.ResultFromPopUp();
            await FetchExpensesAsync();
        }

        private async Task DeleteExpenseAsync(ExpenseWithApprovalsDto item)
        {
            try
            {
                // The delete request goes only after confirmation, and the list reloads only when
                // the server reports success.
                if (await UserDialogs.Instance.ConfirmAsync(LocalTranslationHelper.Localize("DeleteExpense"), LocalTranslationHelper.Localize("Confirm"), LocalTranslationHelper.Localize("Ok"), LocalTranslationHelper.Localize("Cancel"))
                    && await _expensesAppService.DeleteExpense(Client, item.Id))
                {
                    await FetchExpensesAsync();
                }
            }
            catch (Exception)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
            }
        }

        private async Task ConsultAsync()
        {
            IEnumerable<DateTime> dateTimes = await PopUpWindow.DateFilterBox();
            // A null or one-value answer keeps the current range and skips the reload.
            if (dateTimes != null && dateTimes.Count() >= 2)
            {
                StartDate = dateTimes.First();
                // The second value becomes the end date; further values are ignored.
                EndDate = dateTimes.Skip(1).First();
                await FetchExpensesAsync();
            }
        }
    }
}
