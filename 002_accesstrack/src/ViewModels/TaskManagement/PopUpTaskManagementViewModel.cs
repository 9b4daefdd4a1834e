/*
 * Backs a task-management popup in which the employee held by the token manager for task
 * management starts, pauses or resumes, and stops timed tasks. The constructor captures the
 * current sector, that employee and the login's client value. LoadAsync fills the sector's task
 * and machine lists from one table and then reloads the in-progress tasks; PickSectorAsync changes
 * the sector and reloads. Starting and stopping both call NewOrUpdateTaskManagementMovimentClient:
 * starting sends an empty movement id and "0", and stopping sends the movement's id, its start
 * date and "1". Each action ends by reloading the in-progress list, which keeps the previously
 * selected task when it is still present.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using Acr.UserDialogs;
using Rg.Plugins.Popup.Services;

using access.track.Dalbevia;
using access.track.Models.TaskManagement;
using access.track.ApiClient;
using access.track.Services.Storage;
using access.track.ViewModels.Base;
using access.track.Models.Employees;
using access.track.Models.Departments;
using access.track.Dalbevia.Dtos;
using access.track.Models.Common;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Views.TaskManagement;

namespace access.track.ViewModels.TaskManagement
{   
    public class PopUpTaskManagementViewModel : XamarinViewModel
    {
        readonly IAccessTokenManager _accessTokenManager;
        readonly IDataStorageService _dataStorageService;
        readonly IApplicationContext _applicationContext;
        private readonly IMovimentsAppService _movimentsAppService;
        private readonly ITaskManagementAppService _taskManagementAppService;
        private int _currentPage;
        private string _filterText;
        private GetAllEmployeesInput _filter;

        private ObservableRangeCollection<TaskManagementModel> _taskList = new ObservableRangeCollection<TaskManagementModel>();
        public ObservableRangeCollection<TaskManagementModel> TaskList
        {
            get => _taskList;
            set
            {
                _taskList = value;
                RaisePropertyChanged(() => TaskList);
            }
        }
        private ObservableRangeCollection<MachinesModel> _machineList = new ObservableRangeCollection<MachinesModel>();
        public ObservableRangeCollection<MachinesModel> MachineList
        {
            get => _machineList;
            set
            {
                _machineList = value;
                RaisePropertyChanged(() => MachineList);
            }
        }

        /// <summary>
        /// Optional. When no machine is chosen, starting a task sends an empty machine id.
        /// </summary>
        public MachinesModel SelectedMachine
        {
            get => _selectedMachine;
            set
            {
                _selectedMachine = value;
                RaisePropertyChanged(() => SelectedMachine);
            }
        }

        private TaskManagementModel _selectedTask;
        private SectorsModel _selectedSector;
        private EmployeeModel _selectedEmployee;
        public EmployeeModel SelectedEmployee
        {
            get => _selectedEmployee;
            set
            {
                _selectedEmployee = value;
                RaisePropertyChanged(() => SelectedEmployee);
            }
        }
        public TaskManagementModel SelectedTask
        {
            get => _selectedTask;
            set
            {
                _selectedTask = value;
                RaisePropertyChanged(() => SelectedTask);
            }
        }
        private EmployeesListStorageModel _employeesFromStorage = new EmployeesListStorageModel();
        public DepartmentsListModel _department;
        private string _title;
        private ObservableRangeCollection<string> _statusTextvalue = new ObservableRangeCollection<string>();
        private bool _isInitialized;
        public int _totalTaks = 0;
        PhotoStorageModel photoStorage = new PhotoStorageModel();

        public PopUpTaskManagementViewModel(IAccessTokenManager accessTokenManager, IDataStorageService dataStorageService,
            IApplicationContext applicationContext, ITaskManagementAppService taskManagementAppService,
            IMovimentsAppService movimentsAppService)
        {          
            _dataStorageService = dataStorageService;
            _accessTokenManager = accessTokenManager;
            _applicationContext = applicationContext;
            // The sector and employee are copied once at construction, so later changes to the
            // application context are not seen here. The sector changes only through
            // SelectedSector, for example via PickSectorAsync. The employee must not be null,
            // because loading and every action dereference it.
            _selectedSector = _applicationContext.CurrentSector;
            _selectedEmployee = accessTokenManager.EmployeeInformationForTaskManagement;
            _taskManagementAppService = taskManagementAppService;
            _movimentsAppService = movimentsAppService;
            // A null Client is stored as an empty string, so service calls always receive a
            // string.
            idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();
            client = "";
            if (_accessTokenManager.ResultLogin.UserDto.Client != null)
            {
                client = _accessTokenManager.ResultLogin.UserDto.Client;
            }
            idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();

        }
        /// <summary>
        /// Because these are expression-bodied, each read of a property wraps the method in a new
        /// command.
        /// </summary>
        public ICommand PickSectorCommand => AsyncCommand.Create(PickSectorAsync);
        public ICommand StartTaskCommand => AsyncCommand.Create(StartTaskAsync);
        public ICommand PauseTaskCommand => AsyncCommand.Create(PauseTaskAsync);
        public ICommand StopTaskCommand => AsyncCommand.Create(StopTaskAsync);

        public SectorsModel SelectedSector
        {
            get => _selectedSector;
            set
            {
                _selectedSector = value;
                RaisePropertyChanged(() => SelectedSector);
            }
        }

        private ObservableRangeCollection<TaskManagementMovementModel> _inProgressTaskList = new ObservableRangeCollection<TaskManagementMovementModel>();
        public ObservableRangeCollection<TaskManagementMovementModel> InProgressTaskList
        {
            get => _inProgressTaskList;
            set
            {
                _inProgressTaskList = value;
                RaisePropertyChanged(() => InProgressTaskList);
            }
        }

        private TaskManagementMovementModel _selectedInProgressTask;
        public TaskManagementMovementModel SelectedInProgressTask
        {
            get => _selectedInProgressTask;
            set
            {
                _selectedInProgressTask = value;
                RaisePropertyChanged(() => SelectedInProgressTask);
            }
        }

        /// <summary>
        /// The tasks and machines of the selected sector, then the employee's tasks in progress.
        /// </summary>
        public async Task LoadAsync()
        {
            if (_selectedSector != null)
            {
                // The table can repeat a task once per machine, so tasks are grouped by id and
                // take their code and name from the first row of each group. Machines skip rows
                // whose idMachines is empty (DBNull also prints as empty). For rows (T1,M1),
                // (T1,M2) and (T2,empty), the task list is T1, T2 and the machine list is M1, M2.
                var rows = (await _taskManagementAppService.GetTasksMachinesBySectoresClient(_selectedSector.idSector, client)).Rows.Cast<DataRow>().ToList();
                TaskList = new ObservableRangeCollection<TaskManagementModel>(rows.GroupBy(r => r["idTaskManagement"].ToString())
                    .Select(g => new TaskManagementModel { idTask = g.Key, code = g.First()["code"].ToString(), codeName = g.First()["name"].ToString() }));
                MachineList = new ObservableRangeCollection<MachinesModel>(rows.Where(r => r["idMachines"].ToString() != "").GroupBy(r => r["idMachines"].ToString())
                    .Select(g => new MachinesModel { idMachines = g.Key, name = g.First()["machineName"].ToString() }));
            }
            // The in-progress list loads even when no sector is selected.
            await LoadInProgressTasksAsync();
        }

        /// <summary>
        /// The employee's unfinished tasks of every sector, from yesterday on (a night shift's).
        /// </summary>
        private async Task LoadInProgressTasksAsync()
        {
            // The window runs from yesterday to tomorrow around today's date.
            var rows = await _taskManagementAppService.GetInProgressTasksForEmployeeClient("", _selectedEmployee.idEmployees, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), client);
            // The reload creates new objects, so the selection is remembered by movement id and
            // restored below. If no returned row has that id, the selection becomes null.
            var selected = SelectedInProgressTask?.idTaskManagementEmployeesOrMachinesMovements;
            InProgressTaskList = new ObservableRangeCollection<TaskManagementMovementModel>(rows.Rows.Cast<DataRow>().Select(r => new TaskManagementMovementModel
            {
                idTaskManagementEmployeesOrMachinesMovements = r["idTaskManagementEmployeesOrMachinesMovements"].ToString(),
                idTaskManagement = r["idTaskManagement"].ToString(),
                idMachines = r["idMachines"].ToString(),
                idSectors = r["idSectors"].ToString(),
                name = r["name"].ToString(),
                machineName = r["machineName"].ToString(),
                startDate = Convert.ToDateTime(r["startDate"]),
                onBreak = Convert.ToBoolean(r["onBreak"])
            }));
            SelectedInProgressTask = InProgressTaskList.FirstOrDefault(x => x.idTaskManagementEmployeesOrMachinesMovements == selected);
        }

        /// <summary>
        /// The sector whose tasks and machines are shown, picked among the stored sectors.
        /// </summary>
        private async Task PickSectorAsync()
        {
            // The picker returns the sector list with the choice marked isSelected, and the first
            // marked entry is used. When nothing is marked, the sector and the lists stay as they
            // were.
            var popUpPage = new PopUpTaskManagementSectorPickerView(_dataStorageService.RetrieveCurrentListSectorFromStorage(), true);
            await PopupNavigation.Instance.PushAsync(popUpPage);
            var picked = (await popUpPage.ResultFromPopUp()).FirstOrDefault(x => x.isSelected);
            if (picked != null)
            {
                SelectedSector = picked;
                await SetBusyAsync(() => WebRequestExecuter.Execute(LoadAsync));
            }
        }

        private async Task StartTaskAsync()
        {
            if (SelectedTask == null)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("SelectTask"));
                return;
            }

            await SetBusyAsync(() => WebRequestExecuter.Execute(async () =>
            {
                // A start sends an empty movement id, the optional machine, the current time as
                // start, DateTime.MinValue as end and "0". The employee id is sent in two
                // positions.
                var result = await _taskManagementAppService.NewOrUpdateTaskManagementMovimentClient("", SelectedTask.idTask, _selectedEmployee.idEmployees, SelectedMachine?.idMachines ?? "",
                    _selectedSector.idSector, _selectedEmployee.idEmployees, "", DateTime.Now, DateTime.MinValue, "0", false, client);
                // A result that parses as a Guid counts as success; any other returned text is
                // itself localized and shown.
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize(Guid.TryParse(result, out _) ? "TaskStarted" : result));
                await LoadInProgressTasksAsync();
            }));
        }

        /// <summary>
        /// Pauses the selected task in progress, or resumes it when it is on a break.
        /// </summary>
        private async Task PauseTaskAsync()
        {
            // The selection is copied before the busy call, so the request and the toast refer to
            // the task that was selected when the command ran, even though the reload replaces
            // SelectedInProgressTask.
            var task = SelectedInProgressTask;
            if (task == null)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("SelectTask"));
                return;
            }

            await SetBusyAsync(() => WebRequestExecuter.Execute(async () =>
            {
                // Sends the opposite of the current break flag. The toast is chosen from the old
                // flag: a result of 0 or less gives TaskNotUpdated, a task that was on break gives
                // TaskResumed, and otherwise TaskPaused.
                var result = await _taskManagementAppService.UpdateTaskManagementEmployeesOrMachinesMovementsOnBreak(task.idTaskManagementEmployeesOrMachinesMovements, !task.onBreak, client);
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize(result <= 0 ? "TaskNotUpdated" : task.onBreak ? "TaskResumed" : "TaskPaused"));
                await LoadInProgressTasksAsync();
            }));
        }

        private async Task StopTaskAsync()
        {
            var task = SelectedInProgressTask;
            if (task == null)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("SelectTask"));
                return;
            }

            await SetBusyAsync(() => WebRequestExecuter.Execute(async () =>
            {
                // The same call as starting, but it reuses the movement's id, machine, sector and
                // original start date, with the current time as end and "1". A Guid result shows
                // TaskStopped; any other returned text is localized and shown.
                var result = await _taskManagementAppService.NewOrUpdateTaskManagementMovimentClient(task.idTaskManagementEmployeesOrMachinesMovements, task.idTaskManagement, _selectedEmployee.idEmployees,
                    task.idMachines, task.idSectors, "", _selectedEmployee.idEmployees, task.startDate, DateTime.Now, "1", false, client);
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize(Guid.TryParse(result, out _) ? "TaskStopped" : result));
                await LoadInProgressTasksAsync();
            }));
        }

        /// <summary>
        /// These are set in the constructor from the login result. client accompanies every service
        /// call in this class.
        /// </summary>
        string idUser;
        string client;
        string idEmployee;
        private MachinesModel _selectedMachine;
        private string _selectedTextValue;
    }
}
