using MvvmHelpers;

using access.track.Dalbevia;
using access.track.Models.TaskManagement;
using access.track.ApiClient;
using access.track.Services.Storage;
using access.track.ViewModels.Base;
using access.track.Models.Employees;
using access.track.Models.Departments;
using access.track.Dalbevia.Dtos;
using access.track.Models.Common;

namespace access.track.ViewModels.TaskManagement
{   
    /// <summary>
    /// Pop-up model holding the task and machine lists, the selected items, and the signed-in
    /// user's ids, which are read once when the model is built.
    /// </summary>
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

        /// <summary>
        /// Starts as an empty collection rather than null, so bindings can read it before anything
        /// is loaded. Assigning a new collection raises a change so the view rebinds.
        /// </summary>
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

        /// <summary>
        /// Reads ResultLogin.UserDto without a null check, so a login result must already exist
        /// when this model is resolved.
        /// </summary>
        public PopUpTaskManagementViewModel(IAccessTokenManager accessTokenManager, IDataStorageService dataStorageService,
            IApplicationContext applicationContext, ITaskManagementAppService taskManagementAppService,
            IMovimentsAppService movimentsAppService)
        {          
            _dataStorageService = dataStorageService;
            _accessTokenManager = accessTokenManager;
            _applicationContext = applicationContext;
            // The sector and employee are copied at construction. Later changes to the context or
            // token manager are not reflected here.
            _selectedSector = _applicationContext.CurrentSector;
            _selectedEmployee = accessTokenManager.EmployeeInformationForTaskManagement;
            _taskManagementAppService = taskManagementAppService;
            _movimentsAppService = movimentsAppService;
            idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();
            // Client becomes an empty string rather than null when the login has none.
            client = "";
            if (_accessTokenManager.ResultLogin.UserDto.Client != null)
            {
                client = _accessTokenManager.ResultLogin.UserDto.Client;
            }
            idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();

        }
        /// <summary>
        /// These fields are assigned only in the constructor and hold the numeric ids as text.
        /// </summary>
        string idUser;
        string client;
        string idEmployee;
        private MachinesModel _selectedMachine;
        private string _selectedTextValue;
    }
}
