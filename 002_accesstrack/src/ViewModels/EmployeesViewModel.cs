using access.track.ApiClient;
using access.track.Commands;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Views;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using track.Models;
using Xamarin.Forms;
using access.track.Dalbevia;
using access.track.Models.Departments;
using access.track.ViewModels.Base;
using access.track.Services.Storage;
using access.track.Models.Common;
using System.Data;

namespace access.track.ViewModels
{
    public class EmployeesViewModel : XamarinViewModel
    {
        /// <summary>
        /// Every filter clears and refills Employees. EmployeesTotal is cleared only in
        /// LoadEmployees and RefreshEmployeesAsync.
        /// </summary>
        public ObservableRangeCollection<EmployeeResult> Employees { get; set; } = new ObservableRangeCollection<EmployeeResult>();
        public ObservableRangeCollection<EmployeeResult> EmployeesTotal { get; set; } = new ObservableRangeCollection<EmployeeResult>();
        public ObservableRangeCollection<DepartmentsListModel> Departments { get; } = new ObservableRangeCollection<DepartmentsListModel>();
        public ObservableRangeCollection<DepartmentsListModel> DepartmentsTotal { get; } = new ObservableRangeCollection<DepartmentsListModel>();

        /// <summary>
        /// Each read builds a new HttpRequestCommand around RefreshEmployeesAsync.
        /// </summary>
        public ICommand RefreshEmployeesCommand => HttpRequestCommand.Create(RefreshEmployeesAsync);

        private readonly IEmployeesAppService _employeesAppService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IMovimentsAppService _movimentsAppService;
        private readonly IDepartmentAppService _departmentAppService;
        private readonly IDataStorageService _dataStorageService;
        private int _totalEmployeesCount;
        private string _filterText;
        private bool _isInitialized;
        private EmployeeResult _selectedEmployee;
        private DepartmentsListModel _department;
        private string _title;
        /// <summary>
        /// Setting a non-null employee starts navigation to its detail page without awaiting it;
        /// setting null only clears the selection.
        /// </summary>
        public EmployeeResult SelectedEmployee
        {
            get => _selectedEmployee;
            set
            {
                _selectedEmployee = value;
                this.RaisePropertyChanged(() => SelectedEmployee);
                if (_selectedEmployee != null)
                    AsyncRunner.Run(GotoEmployeeDetailsAsync(_selectedEmployee));
            }
        }

        public DepartmentsListModel Department
        {
            get { return _department; }
            set
            {
                _department = value;
                this.RaisePropertyChanged(() => Department);
            }
        }
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                this.RaisePropertyChanged(() => Title);
            }
        }

        /// <summary>
        /// Each change starts a delayed search. Only the latest text survives the wait, so typing
        /// quickly triggers one search rather than one per keystroke.
        /// </summary>
        public string FilterText
        {
            get { return _filterText; }
            set
            {
                _filterText = value;
                AsyncRunner.Run(SearchWithDelayAsync(_filterText));
            }
        }

        /// <summary>
        /// Each count change rebuilds Title from the localized "Employees" text and the count, so
        /// every filter that sets this property keeps the title in step.
        /// </summary>
        public int TotalEmployeesCount
        {
            get { return _totalEmployeesCount; }
            set
            {
                _totalEmployeesCount = value;
                Title = L.LocalizeWithParantheses("Employees", _totalEmployeesCount);
                this.RaisePropertyChanged(() => TotalEmployeesCount);
            }
        }

        public EmployeesViewModel(IEmployeesAppService employeeAppService, IMovimentsAppService movimentsAppService, IDepartmentAppService departmentAppService,
            IAccessTokenManager accessTokenManager, IDataStorageService dataStorageService)
        {
            _employeesAppService = employeeAppService;
            _movimentsAppService = movimentsAppService;
            _departmentAppService = departmentAppService;
            _dataStorageService = dataStorageService;
            _accessTokenManager = accessTokenManager;

            // The returned task is not awaited, so the constructor returns before departments and
            // employees arrive.
            PageAppearingAsync();
        }

        /// <summary>
        /// Loads departments, then loads employees from the cached login list when none are held
        /// yet. _isInitialized is set only after both steps, and from then on later calls return at
        /// once.
        /// </summary>
        public async Task PageAppearingAsync()
        {
            if (_isInitialized)
                return;

            await GetDepartmentsAsync();
            if (EmployeesTotal.Count == 0)
            {
                await FetchDataAsync(true);
            }

            _isInitialized = true;
        }

        private async Task GetDepartmentsAsync()
        {
            try
            {
                IsBusy = true;
                DepartmentsTotal.Clear();

                // When the login parameters allow selecting all employees, a fixed id is sent in
                // place of the signed-in user's id; otherwise the user's own id scopes the
                // departments.
                var idUserToEmployee = _accessTokenManager.ResultLogin.ParametersDto.AllowSelectAllEmployeesInMobileMultipleMovements ?
                    "4a4ba34f-3395-4544-843c-db227dd9c1fb" : _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();
                var allDepartments = await _departmentAppService.getAllDepartments(idUserToEmployee, _accessTokenManager.ResultLogin.UserDto.Client);

                DepartmentsTotal.Add(new DepartmentsListModel()
                {
                    idDepartment = StaticOidsTimetrack.oidDepartment,
                    name = "Todos"
                });

                foreach (DataRow department in allDepartments.Rows)
                {
                    if (department["idDepartment"].ToString() != StaticOidsTimetrack.oidDepartment)
                    {
                        DepartmentsTotal.Add(new DepartmentsListModel()
                        {
                            idDepartment = department["idDepartment"].ToString(),
                            idFather = department["idFather"].ToString(),
                            name = department["name"].ToString(),
                            description = department["description"].ToString()
                        });
                    }
                }
                // Departments is rebuilt only after DepartmentsTotal is complete; if anything
                // throws before this point, Departments keeps its previous contents.
                Departments.Clear();
                Departments.AddRange(DepartmentsTotal, NotifyCollectionChangedAction.Add);

                IsBusy = false;
            }
            catch
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads employees only when EmployeesTotal is empty, then copies the full set into
        /// Employees, which drops any active search or department filter. Clearing Employees first
        /// matters because LoadEmployees has already filled it; without the clear, each employee
        /// would appear twice.
        /// </summary>
        public async Task FetchDataAsync(bool cache = false)
        {
            try
            {
                if (EmployeesTotal.Count == 0)
                {
                    await LoadEmployees(cache);
                }

                Employees.Clear();

                /* Foi necessario ignorar os ultimos avisos, para ficar 1 lista total e 1 com os filtros.  A Lista total nao pode ser efetada a nao ser que seja no metodo LoadEmployees*/
                Employees.AddRange(EmployeesTotal, NotifyCollectionChangedAction.Add);

                TotalEmployeesCount = Employees.Count;
            }
            catch { }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Does nothing until the first load has finished. Clearing EmployeesTotal forces
        /// FetchDataAsync to reload, and because cache defaults to false, the service is queried
        /// instead of the login result's stored list.
        /// </summary>
        public async Task RefreshEmployeesAsync()
        {
            try
            {
                if (_isInitialized)
                {
                    EmployeesTotal.Clear();
                    await FetchDataAsync();
                }
            }
            catch { }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Matches, ignoring case, on a substring of the name or department name, or exactly on the
        /// employee number as text. For example, "12" matches number 12 but not 120, while "lo"
        /// matches any name containing it. Null or empty input restores the full list.
        /// </summary>
        public async Task PerformSearch(string query)
        {
            try
            {
                var input = query?.ToLower().Trim() ?? "";
                Employees.Clear();

                if (string.IsNullOrEmpty(input))
                {
                    Employees.AddRange(EmployeesTotal, NotifyCollectionChangedAction.Add);
                }
                else
                {
                    var filteredEmployees = EmployeesTotal
                        .Where(x => x.Name.ToLower().Contains(input) ||
                                    x.Number.ToString().Equals(input) ||
                                    x.DepartmentName.ToLower().Contains(input))
                        .Distinct() // Ensures no duplicates in the filtered list
                        .ToList();
                    Employees.AddRange(filteredEmployees, NotifyCollectionChangedAction.Add);
                }

                TotalEmployeesCount = Employees.Count;
            }
            catch { }
            finally { IsBusy = false; }
        }

        public async Task FilterEmployeesByDepartmentAsync()
        {
            try
            {
                Employees.Clear();

                if (Department != null)
                {
                    if (string.Equals(Department.name.Trim(), "Todos", StringComparison.OrdinalIgnoreCase))
                    {
                        Employees.AddRange(EmployeesTotal, NotifyCollectionChangedAction.Add);
                    }
                    else
                    {
                        var filteredEmployees = EmployeesTotal
                            .Where(x => string.Equals(x.DepartmentName.Trim(), Department.name.Trim(), StringComparison.OrdinalIgnoreCase))
                            .ToList();

                        Employees.AddRange(filteredEmployees, NotifyCollectionChangedAction.Add);
                    }

                    TotalEmployeesCount = Employees.Count;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsBusy = false;
            }
        }


        /// <summary>
        /// Waits 300 ms, plus 1000 ms more for non-empty text. If the text changed during the wait,
        /// this call quits and the newer one searches. Cleared text restores the list after 300 ms only.
        /// </summary>
        private async Task SearchWithDelayAsync(string filterText)
        {
            await Task.Delay(300);
            if (!string.IsNullOrEmpty(filterText))
            {
                await Task.Delay(PageDefaults.SearchDelayMilliseconds);
                if (filterText != _filterText)
                    return;
            }

            await PerformSearch(filterText);
        }

        /// <summary>
        /// With useCache set, the login result's stored EmployeeList seeds EmployeesTotal, and the
        /// service is called only if that yields nothing. A service result replaces the stored list
        /// and the whole login result is persisted, so the next cached load starts from it. The
        /// method then sets the count and fills Employees as well.
        /// </summary>
        private async Task LoadEmployees(bool useCache)
        {
            try
            {
                IsBusy = true;
                EmployeesTotal.Clear();
                Employees.Clear();

                if (useCache)
                    EmployeesTotal.AddRange(_accessTokenManager.ResultLogin.EmployeeList, NotifyCollectionChangedAction.Add);

                if (EmployeesTotal == null || EmployeesTotal.Count == 0)
                {
                    var idUserToEmployee = _accessTokenManager.ResultLogin.ParametersDto.AllowSelectAllEmployeesInMobileMultipleMovements ?
                          "4a4ba34f-3395-4544-843c-db227dd9c1fb" : _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();

                    
                    var result = await _employeesAppService.GetEmployeeResult(_accessTokenManager.ResultLogin.UserDto.Client, Guid.Parse(idUserToEmployee));

                    if (result != null)
                    {
                        EmployeesTotal.AddRange(result, NotifyCollectionChangedAction.Add);

                        _accessTokenManager.ResultLogin.EmployeeList.Clear();
                        _accessTokenManager.ResultLogin.EmployeeList = result;
                        await _dataStorageService.StoreResultLoginAsync(_accessTokenManager.ResultLogin);
                    }
                }

                TotalEmployeesCount = EmployeesTotal.Count;

                this.Employees.AddRange(EmployeesTotal, NotifyCollectionChangedAction.Add);
            }
            catch
            {
                IsBusy = false;
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async Task FilterEmployeesAsync()
        {
            try
            {
                TotalEmployeesCount = 0;
                Employees.Clear();
                
                foreach (var employee in EmployeesTotal)
                {
                    if (Department != null && Department.name.Equals("Todos"))
                    {
                        Employees.Add(employee);
                    }
                    else if (employee.DepartmentName.Equals(Department?.name))
                    {
                        Employees.Add(employee);
                    }
                }

                TotalEmployeesCount = Employees.Count;
            }
            catch { }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Passes the employee as navigation data; a non-null argument is what the detail view
        /// model treats as an existing user.
        /// </summary>
        private async Task GotoEmployeeDetailsAsync(EmployeeResult employee)
        {
            await NavigationService.SetDetailPageAsync(typeof(EmployeesDetailView), employee, true);
        }
    }
}
