/*
 * Shows the schedule-change requests for the signed-in user's client, with the employee's name and
 * the names of the schedules before and after the change. Each fetch loads every schedule, then
 * the changes, and resolves names through lookups. Names are taken from the login's employee list
 * and from the schedule list. New and tapped rows open ScheduleChangeEditView, and every time that
 * popup disappears the list is fetched again.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Core.Threading;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.Models.Schedules;
using access.track.ViewModels.Base;
using access.track.Views;
using Acr.UserDialogs;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;
using time.track.logic.Dtos;
using Xamarin.Forms;

namespace access.track.ViewModels
{
    /// <summary>
    /// The schedule-change requests: the user's own employee's when the user is OnlyIsData, else
    /// those of every employee the user sees. New and a row open ScheduleChangeEditView; the list
    /// is fetched again when it closes.
    /// </summary>
    public class ScheduleChangeViewModel : XamarinViewModel
    {
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IScheduleChangeAppService _scheduleChangeAppService;

        public ObservableRangeCollection<ScheduleChangeListModel> ScheduleChanges { get; } = new ObservableRangeCollection<ScheduleChangeListModel>();

        public string Title
        {
            get { return L.LocalizeWithParantheses("Changes", ScheduleChanges.Count); }
        }

        public ICommand PageAppearingCommand => AsyncCommand.Create(FetchScheduleChangesAsync);
        public ICommand RefreshCommand => AsyncCommand.Create(FetchScheduleChangesAsync);
        public ICommand BtnNewCommand => AsyncCommand.Create(NewScheduleChangeAsync);
        public Command ItemTappedCommand { get; }

        public ScheduleChangeViewModel(IAccessTokenManager accessTokenManager, IScheduleChangeAppService scheduleChangeAppService)
        {
            _accessTokenManager = accessTokenManager;
            _scheduleChangeAppService = scheduleChangeAppService;

            // A tapped object that is not a ScheduleChangeListModel becomes null, and
            // OpenScheduleChangeAsync ignores null.
            ItemTappedCommand = new Command(async item => await OpenScheduleChangeAsync((item as ScheduleChangeListModel)?.ScheduleChange));
        }

        private async Task FetchScheduleChangesAsync()
        {
            try
            {
                IsBusy = true;
                var userDto = _accessTokenManager.ResultLogin.UserDto;
                // Schedules are loaded first so that the names can be looked up. The two calls run
                // one after the other.
                var schedules = await _scheduleChangeAppService.GetAllSchedule(userDto.Client);
                // Guid.Empty is sent as the employee filter unless the user is OnlyIsData, in
                // which case the user's own employee id is sent.
                var result = await _scheduleChangeAppService.GetScheduleChangeByEmployee(userDto.Client, userDto.IdUsers, userDto.OnlyIsData ? userDto.IdEmployees : Guid.Empty);

                // A null schedule list, or an id with no match, gives a null name.
                string ScheduleName(Guid id) => schedules?.FirstOrDefault(s => s.IdSchedules == id)?.Name;
                // A null result makes Select throw. The catch then shows the toast and leaves the
                // list as it was.
                ScheduleChanges.ReplaceRange(result.Select(x => new ScheduleChangeListModel
                {
                    ScheduleChange = x,
                    EmployeeName = _accessTokenManager.ResultLogin.EmployeeList.FirstOrDefault(e => e.IdEmployees == x.IdEmployee)?.Name,
                    ScheduleBeforeName = ScheduleName(x.IdScheduleBefore),
                    ScheduleAfterName = ScheduleName(x.IdScheduleAfter)
                }));
                RaisePropertyChanged(() => Title);
            }
            catch (Exception)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorLoadingData"));
            }
            finally
            {
                IsBusy = false;
            }
        }

        private Task NewScheduleChangeAsync()
        {
            // A new request starts on today's date for the user's own employee, marked IsNew.
            return OpenScheduleChangeAsync(new ScheduleChangeDto
            {
                IsNew = true,
                Date = DateTime.Today,
                IdEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees
            });
        }

        /// <summary>
        /// The popup gives no result; it closes every popup when it saves or is cancelled.
        /// </summary>
        private async Task OpenScheduleChangeAsync(ScheduleChangeDto scheduleChange)
        {
            if (scheduleChange == null) return;

            var popUpPage = new ScheduleChangeEditView(scheduleChange);
            // The handler is attached before the push, so a refetch follows however the popup
            // closes. Each open adds a handler to a new page object.
            popUpPage.Disappearing += async (s, e) => await FetchScheduleChangesAsync();
            await PopupNavigation.Instance.PushAsync(popUpPage, true);
        }
    }
}
