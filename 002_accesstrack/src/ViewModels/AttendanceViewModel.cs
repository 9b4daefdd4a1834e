/*
 * Each movement command passes its type id to SendMovimentAsync, which checks the employees from
 * EmployeesToSend and the chosen task, stamps the shared Movement and posts it. The picker popup
 * fills _employeesIdList, which EmployeesToSend reads. PageAppearingAsync does its setup only on
 * the first appearance (tasks, position, optional automatic movement) but tries the
 * stored-movement upload on every appearance, and each answered send tries it again. Movement is
 * one object reused by every send, so what was typed into it stays for the next send.
 */
using access.track.ApiClient;
using access.track.Core.Threading;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Models.Common;
using access.track.Models.Employees;
using access.track.Services.Storage;
using access.track.ViewModels.Base;
using access.track.Views;
using Acr.UserDialogs;
using Flurl.Http;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using time.track.utils.Models;
using track.Models;

namespace access.track.ViewModels
{
    /// <summary>
    /// The online time-clock screen, the counterpart of AttendanceOfflineViewModel: the six movement
    /// types for the logged employee (or the picked ones where function …b701 allows), a task from the
    /// stored task trees, details and position as the employee parameters ask. A movement the server
    /// cannot be reached for is stored on the device and sent once it answers again.
    /// </summary>
    public class AttendanceViewModel : XamarinViewModel
    {
        #region Properties and Variables
        private readonly IMovimentsAppService _movimentsAppService;
        private readonly IDataStorageService _dataStorageService;
        private readonly IAccessTokenManager _accessTokenManager;
        /// <summary>
        /// Guards the one-time setup, so coming back to the page does not append the Time entry and
        /// stored tasks to Tasks again.
        /// </summary>
        private bool isInitialized;
        private string _title, _labelSelectEmployees;
        private bool _multipleVisible;
        private TaskManagementModel _selectedTask;
        /// <summary>
        /// Seeded from the login's employee list and replaced by the list the popup returns;
        /// SendMovimentAsync also uses it to turn refused ids into names.
        /// </summary>
        private ObservableRangeCollection<EmployeeResult> _employeesListPicker;
        /// <summary>
        /// Distinct picked ids; empty means the logged employee alone here, while the
        /// multiple-movement subclass sends the list as it is.
        /// </summary>
        protected List<Guid> _employeesIdList = new List<Guid>();

        /// <summary>
        /// A new command is built on every read; each passes its movement-type id as a string,
        /// parsed to a Guid when sending.
        /// </summary>
        public ICommand SendMovimentInWorkCommand => AsyncCommand.Create(() => SendMovimentAsync(StaticOidsTimetrack.oidMovimentsTypeEntryWork));
        public ICommand SendMovimentInPauseCommand => AsyncCommand.Create(() => SendMovimentAsync(StaticOidsTimetrack.oidMovimentsTypeExitForBreak));
        public ICommand SendMovimentOutWorkCommand => AsyncCommand.Create(() => SendMovimentAsync(StaticOidsTimetrack.oidMovimentsTypeExitWork));
        public ICommand SendMovimentOutPauseCommand => AsyncCommand.Create(() => SendMovimentAsync(StaticOidsTimetrack.oidMovimentsTypeEntryAfterBreak));
        public ICommand SendMovimentEntryTaskCommand => AsyncCommand.Create(() => SendMovimentAsync(StaticOidsTimetrack.oidMovimentsTypeTaskStart));
        public ICommand SendMovimentOutTaskCommand => AsyncCommand.Create(() => SendMovimentAsync(StaticOidsTimetrack.oidMovimentsTypeTaskStop));
        public ICommand selectEmployeesCommand => AsyncCommand.Create(SelectEmployeesAsync);
        public ICommand PageAppearingCommand => AsyncCommand.Create(PageAppearingAsync);

        public string Title { get => _title; set { _title = value; RaisePropertyChanged(() => Title); } }
        public bool MultipleVisible { get => _multipleVisible; set { _multipleVisible = value; RaisePropertyChanged(() => MultipleVisible); } }
        public string labelSelectEmployees { get => _labelSelectEmployees; set { _labelSelectEmployees = value; RaisePropertyChanged(() => labelSelectEmployees); } }
        public bool NeedToSendDetails => _accessTokenManager.ResultLogin.EmployeeParametersDto.NeedToSendDetails;
        /// <summary>
        /// As in the offline model: true when the employee may clear the position before sending.
        /// </summary>
        public bool NotAllowRemoveSendPosition => !_accessTokenManager.ResultLogin.EmployeeParametersDto.NotAllowRemoveSendPosition;
        /// <summary>
        /// The movement being filled in: justification, details A–E and position are typed into it;
        /// each send sets its date, employees, type and task.
        /// </summary>
        public AddMovementMobileRequest Movement { get; }
        /// <summary>
        /// The "Time" entry (code "0", no task) first, then the stored father and child tasks.
        /// </summary>
        public ObservableRangeCollection<TaskManagementModel> Tasks { get; } = new ObservableRangeCollection<TaskManagementModel>();
        public TaskManagementModel SelectedTask { get => _selectedTask; set { _selectedTask = value; RaisePropertyChanged(() => SelectedTask); } }
        #endregion

        #region Construtor
        public AttendanceViewModel(IMovimentsAppService movimentsAppService, IAccessTokenManager accessTokenManager, IDataStorageService dataStorageService)
        {
            _movimentsAppService = movimentsAppService;
            _accessTokenManager = accessTokenManager;
            _dataStorageService = dataStorageService;

            _title = LocalTranslationHelper.Localize("Attendance");
            labelSelectEmployees = LocalTranslationHelper.Localize("SelectEmployee");
            // The employee picker is shown only when the login's functions include this id.
            MultipleVisible = _accessTokenManager.ResultLogin.FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b701"));
            // A null employee list becomes an empty one, so the picker and the name lookup never
            // meet null.
            _employeesListPicker = new ObservableRangeCollection<EmployeeResult>(_accessTokenManager.ResultLogin.EmployeeList ?? new List<EmployeeResult>());
            var user = _accessTokenManager.ResultLogin.UserDto;
            // Position starts as empty strings and is filled only when a fix is obtained; a null
            // Client becomes empty.
            Movement = new AddMovementMobileRequest { IdUser = user.IdUsers, Client = user.Client ?? "", Latitude = "", Longitude = "", DriveMovement = _accessTokenManager.ResultLogin.EmployeeParametersDto.SendDriveStatus };
        }
        #endregion

        #region Methods
        private async Task PageAppearingAsync()
        {
            if (!isInitialized)
            {
                isInitialized = true;
                LoadTasks();
                // Both coordinates at zero is taken as no fix, so the empty strings stay; the
                // invariant culture writes 38.7, not 38,7, under a comma-decimal culture.
                var position = await Utils.GetCurrentLocationAsync();
                if (position.Latitude != 0 || position.Longitude != 0)
                {
                    Movement.Latitude = position.Latitude.ToString(CultureInfo.InvariantCulture);
                    Movement.Longitude = position.Longitude.ToString(CultureInfo.InvariantCulture);
                    // Only inner fields of the get-only Movement changed, so the change is
                    // announced on Movement itself to refresh its bindings.
                    RaisePropertyChanged(() => Movement);
                }
                // Needs ParametersDto present and the flag true; the request uses the position
                // just read, which may still be empty strings.
                if (_accessTokenManager.ResultLogin.ParametersDto?.AutomaticMovements == true)
                {
                    var idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
                    await WebRequestExecuter.Execute(() => Utils.AddAutomaticMovement(idEmployee, Movement.IdUser.ToString(), Movement.Latitude, Movement.Longitude, Movement.Client));
                }
            }
            await SendStoredMovementsAsync();
        }

        private void LoadTasks()
        {
            // Code "0" marks the no-task entry; SendMovimentAsync treats an empty code the same
            // way.
            Tasks.Add(new TaskManagementModel { codeName = LocalTranslationHelper.Localize("Time"), code = "0" });
            Tasks.AddRange(_dataStorageService.RetrieveCurrentListTasksFromStorage(false));
            Tasks.AddRange(_dataStorageService.RetrieveCurrentListTasksFromStorage(true));
            // A stored task flagged selectedTask becomes the default, else the Time entry, which
            // is always present, so First cannot throw.
            SelectedTask = Tasks.FirstOrDefault(x => x.selectedTask) ?? Tasks.First();
        }

        /// <summary>
        /// The movements stored while the server did not answer are sent once it does.
        /// </summary>
        private async Task SendStoredMovementsAsync()
        {
            // The local check runs first, so the API is probed only when some movement is neither
            // sent nor refused with a reason.
            if (_dataStorageService.RetrieveMovimentList().Any(x => !x.Sended && string.IsNullOrEmpty(x.ReasonNotAccepted)) && await Utils.CheckIfApiIsWorking())
            {
                await WebRequestExecuter.Execute(Utils.SendStoredMovementsAsync);
            }
        }

        /// <summary>
        /// The picked employees, or the logged employee when none is picked.
        /// </summary>
        protected virtual List<Guid> EmployeesToSend() =>
            _employeesIdList.Count > 0 ? _employeesIdList : new List<Guid> { _accessTokenManager.ResultLogin.UserDto.IdEmployees };

        /// <summary>
        /// All validation returns before Movement is touched, so a rejected tap leaves it
        /// unchanged.
        /// </summary>
        private async Task SendMovimentAsync(string movimentType)
        {
            var employees = EmployeesToSend();
            var workCode = string.IsNullOrEmpty(SelectedTask?.code) ? "0" : SelectedTask.code;
            // Only reachable where EmployeesToSend is overridden; the base falls back to the
            // logged employee.
            if (employees.Count == 0)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("YouMustSelectAtLeastOneEmployee"));
                return;
            }
            // With no task picked, workCode is "0", and MandatoryChooseTask turns the send into a
            // toast.
            if (workCode == "0" && _accessTokenManager.ResultLogin.EmployeeParametersDto.MandatoryChooseTask)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("MandatoryChooseTask"));
                return;
            }

            // Device local time; the same value is shown to the user and kept when the movement is
            // stored.
            Movement.Date = DateTime.Now;
            Movement.IdEmployee = employees;
            Movement.MovType = Guid.Parse(movimentType);
            Movement.WorkCode = workCode;
            // An empty justification becomes "Mobile" and stays in Movement for later sends.
            Movement.Justification = string.IsNullOrEmpty(Movement.Justification) ? "Mobile" : Movement.Justification;
            // Reset on each send, so an earlier offline fallback does not mark this one offline.
            Movement.Offline = false;

            await SetBusyAsync(() => WebRequestExecuter.Execute(async () =>
            {
                Dictionary<Guid, string> result;
                try
                {
                    result = await _movimentsAppService.AddMovimentFromMobile(Movement);
                }
                catch (FlurlHttpException)
                {
                    // The server did not answer: the movement waits on the device.
                    Movement.Offline = true;
                    await Utils.StoreMovimentAsync(Movement);
                    // The final true selects the offline form of the message; this path returns
                    // before the stored-movement upload.
                    Utils.ShowUserMessageResult(Movement.Date, movimentType, true);
                    return;
                }

                // Each employee id maps to a value: one that parses as a Guid counts as accepted,
                // anything else is a reason key. For example, {A: a Guid, B: "X"} gives one
                // refusal, for B. An empty result also takes the failure branch, with no reasons.
                var refused = result.Where(x => !Guid.TryParse(x.Value, out _)).ToList();
                if (result.Count > 0 && refused.Count == 0)
                {
                    Utils.ShowUserMessageResult(Movement.Date, movimentType);
                }
                else
                {
                    // Each line is the employee's name from the picker list, or the raw id when
                    // the employee is not found, followed by the localized reason.
                    var reasons = refused.Select(x => $"{_employeesListPicker.FirstOrDefault(e => e.IdEmployees == x.Key)?.Name ?? x.Key.ToString()}: {LocalTranslationHelper.Localize(x.Value)}");
                    Utils.ShowUserMessageResult(Movement.Date, movimentType, false, true, LocalTranslation.MovementNotAddedToEmployees, string.Join(Environment.NewLine, reasons), true);
                }
                await SendStoredMovementsAsync();
            }));
        }

        private async Task SelectEmployeesAsync()
        {
            foreach (var employee in _employeesListPicker)
            {
                // Checks the previous picks, so the popup opens with them ticked.
                employee.IsSelected = _employeesIdList.Contains(employee.IdEmployees);
            }
            var popUpPage = new PopUpEmployeesPickerView(_employeesListPicker, false, true);
            await PopupNavigation.Instance.PushAsync(popUpPage);
            var resultFromPopUp = await popUpPage.ResultFromPopUp();

            // A null result (cancel) leaves the selection as it was.
            if (resultFromPopUp != null)
            {
                _employeesListPicker = resultFromPopUp;
                // Distinct keeps the label's count equal to the number of employees sent.
                _employeesIdList = resultFromPopUp.Where(x => x.IsSelected).Select(x => x.IdEmployees).Distinct().ToList();
                // Three picked gives the SelectEmployee text followed by ": 3"; none restores the
                // plain text.
                labelSelectEmployees = _employeesIdList.Count > 0 ? $"{LocalTranslationHelper.Localize("SelectEmployee")}: {_employeesIdList.Count}" : LocalTranslationHelper.Localize("SelectEmployee");
            }
        }
        #endregion
    }
}
