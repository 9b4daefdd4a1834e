/*
 * Drives a calendar page where a user views and changes one employee's vacation days. The
 * constructor copies the logged-in user's roles, ids, flags and employee list from the access
 * token manager. PageAppearingAsync then loads the selected employee's month events, yearly
 * vacation status and hours package, and works out which action buttons show from role ids and
 * portal parameters. After that first appearance has set _isInitialized, changing the selected
 * employee, month or year reloads that data. Marking, half-day marking, unmarking and approving
 * all open the same date-picker popup with a mode code, send the picked dates to the schedules
 * service and then reload the calendar events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using System.Windows.Input;
using Xamarin.Plugin.Calendar.Models;
using MvvmHelpers;
using Xamarin.Plugin.Calendar.Enums;
using access.track.Core.Threading;
using access.track.Dalbevia;
using track.Models;
using access.track.Views;
using Rg.Plugins.Popup.Services;
using time.track.logic.Dtos;
using access.track.Dalbevia.Dtos;
using access.track.ViewModels.Schedules;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Authorization.Users.Dto;
using access.track.Models.Schedules;
using access.track.ViewModels.Base;

namespace access.track.ViewModels
{ 
    /// <summary>
    /// View model behind the employee vacation calendar; the view binds to its state, and its data
    /// comes from the login result plus the employee and schedule services.
    /// </summary>
    public class EmployeeWeeklyScheduleViewModel : XamarinViewModel
    {
        #region dependencyinjection
        private readonly Authorization.Users.IUserAppService _userAppService;
        private readonly Authorization.Users.Profile.IProfileAppService _profileService;
        public readonly IMovimentsAppService _movimentsAppService;
        private readonly ApiClient.IAccessTokenManager _accessTokenManager;
        private readonly Services.Storage.IDataStorageService _dataStorageService;

        private readonly IEmployeesAppService _employeesAppService;
        private readonly IEmployeesSchedulesAppService _employeesSchedulesAppService;
        private readonly IUsersAppService _usersAppService;

        private readonly GetUsersInput _input;
        #endregion

        #region parameters
        /// <summary>
        /// These are static, so the start and end dates are shared by every instance of this view
        /// model, and each constructor run overwrites them.
        /// </summary>
        private static DateTime _startDate;
        private static DateTime _endDate;

        public Common.ProxyFileUploadControllerService _proxyFileUploadControllerService;

        string idUser;
        public string Client;
        string idEmployee;

        /// <summary>
        /// Stays false until the first PageAppearingAsync finishes, which keeps the
        /// SelectedEmployee, Month and Year setters from fetching while the constructor assigns
        /// them.
        /// </summary>
        private bool _isInitialized = false;

        private ObservableRangeCollection<EmployeeResult> _employees = new MvvmHelpers.ObservableRangeCollection<EmployeeResult>();
        private Models.Employees.EmployeesListStorageModel _employeesFromStorage = new access.track.Models.Employees.EmployeesListStorageModel();

        private EmployeeWeeklyScheduleListModel _selectedSchedule;
        private EmployeeResult _selectedEmployee;
        /// <summary>
        /// Yearly vacation status of the selected employee, refreshed by
        /// FetchEmployeeVacationsAsync and handed to every date-picker popup; the command callbacks
        /// do not refresh it after a change.
        /// </summary>
        private VacationEmployeeStatusDto _vacationEmployeeStatus;

        /// <summary>
        /// Bound enable flag for the action buttons; every command clears it while opening its
        /// popup and sets it back afterwards.
        /// </summary>
        private bool _buttonPressPermission;
        private bool _buttonChangeEmployeePermission;

        private bool _showMarkVacationButton;
        private bool _showMarkHalfDayVacationButton;
        private bool _showUnmarkVacationButton;
        private bool _showApproveButton;

        /// <summary>
        /// Calendar events for the shown month; each load replaces the whole collection rather than
        /// editing it.
        /// </summary>
        private EventCollection _events;
        private bool _onlyIsData;
        private bool _automaticApproval;
        public bool PortalHalfDayVacations;
        public bool PortalUnmarkVacations;
        public bool AllowEmployeesChangeBackVacations;
        public bool DontAllowCancelApprovedVacations;
        public bool VacationsWithoutSchedule;

        /// <summary>
        /// Earliest date the picker lets the user mark. SyncPermission sets it to one day before
        /// now only for the user's own or data-only view when back changes are not allowed;
        /// otherwise it keeps its earlier value, which is the DateTime default if it was never
        /// assigned.
        /// </summary>
        private DateTime _minimumDateToMark;

        public int _topResults;
        public int _status;

        public string _packageHours;

        /// <summary>
        /// ShownDate, SelectedDate and the one-year window on either side of today are bound to the
        /// calendar control; TodayCommand moves both shown and selected date back to today.
        /// </summary>
        private DateTime _shownDate = DateTime.Today;
        private DateTime? _selectedDate = DateTime.Today;
        private DateTime _minimumDate = DateTime.Today.AddYears(-1);
        private DateTime _maximumDate = DateTime.Today.AddYears(1);

        private WeekLayout _calendarLayout = WeekLayout.TwoWeek;
        private List<DateTime> _selectedDates = new List<DateTime>();

        private DateTime _selectedStartDate = DateTime.Today;

        private DateTime _selectedEndDate = DateTime.Today;
        

        #endregion

        #region Commands
        /// <summary>
        /// Each read of this property builds a new command object that opens the employee picker.
        /// </summary>
        public ICommand selectEmployeesCommand => AsyncCommand.Create(employeePicker_Clicked);
        
        #endregion

        #region Properties 
        /// <summary>
        /// Function list from the login; button visibility is decided by testing it for specific
        /// function ids.
        /// </summary>
        public List<FunctionDto> roles { get; private set; }
        public bool ButtonPressPermission
        {
            get => _buttonPressPermission;
            set => SetProperty(ref _buttonPressPermission, value);
        }

        public bool ButtonChangeEmployeePermission
        {
            get => _buttonChangeEmployeePermission;
            set => SetProperty(ref _buttonChangeEmployeePermission, value);

        }
        public bool ShowMarkVacationButton
        {
            get => _showMarkVacationButton;
            set => SetProperty(ref _showMarkVacationButton, value);
        }

        public bool ShowMarkHalfDayVacationButton
        {
            get => _showMarkHalfDayVacationButton;
            set => SetProperty(ref _showMarkHalfDayVacationButton, value);
        }

        public bool ShowUnmarkVacationButton
        {
            get => _showUnmarkVacationButton;
            set => SetProperty(ref _showUnmarkVacationButton, value);
        }

        public bool ShowApproveButton
        {
            get => _showApproveButton;
            set => SetProperty(ref _showApproveButton, value);
        }

        public EventCollection Events
        {
            get => _events;
            set => SetProperty(ref _events, value);
        }

        public ICommand TodayCommand
        {
            get => new Command(() =>
            {
                ShownDate = DateTime.Today;
                SelectedDate = DateTime.Today;
            });
        }

        public DateTime ShownDate
        {
            get => _shownDate;
            set => SetProperty(ref _shownDate, value);
        }

        public DateTime? SelectedDate
        {
            get => _selectedDate;
            set => SetProperty(ref _selectedDate, value);
        }

        public DateTime MinimumDate
        {
            get => _minimumDate;
            set => SetProperty(ref _minimumDate, value);
        }

        public DateTime MaximumDate
        {
            get => _maximumDate;
            set => SetProperty(ref _maximumDate, value);
        }

        public WeekLayout CalendarLayout
        {
            get => _calendarLayout;
            set => SetProperty(ref _calendarLayout, value);
        }

        public List<DateTime> SelectedDates
        {
            get => _selectedDates;
            set => SetProperty(ref _selectedDates, value);
        }

        public DateTime SelectedStartDate
        {
            get => _selectedStartDate;
            set => SetProperty(ref _selectedStartDate, value);
        }

        public DateTime SelectedEndDate
        {
            get => _selectedEndDate;
            set => SetProperty(ref _selectedEndDate, value);
        }

        

        /// <summary>
        /// Day is stored, but changing it triggers no fetch; the current Day is still passed to
        /// every events load.
        /// </summary>
        public int Day
        {
            get => _day;
            set
            {
                SetProperty(ref _day, value);
            }
        }

        private int _day = DateTime.Today.Day;
        /// <summary>
        /// Once initialized, every Month change reloads events, yearly status and hours package; a
        /// calendar move that changes both Month and Year starts two separate fetches, one from
        /// each setter.
        /// </summary>
        public int Month
        {
            get => _month;
            set
            {
                SetProperty(ref _month, value);
                if (_isInitialized)
                    AsyncRunner.Run(FetchEmployeeVacationsAsync(), null);
            }
        }

        private int _month = DateTime.Today.Month;

        public int Year
        {
            get => _year;
            set
            {
                SetProperty(ref _year, value);
                if (_isInitialized)
                    AsyncRunner.Run(FetchEmployeeVacationsAsync(), null);
            }
        }
        private int _year = DateTime.Today.Year;

        

        

        /// <summary>
        /// Comes from the login. When true, InitializeUserProperties sets
        /// ButtonChangeEmployeePermission to false, and SyncPermission applies the same approve and
        /// minimum-date rules it uses for the user's own employee.
        /// </summary>
        public bool OnlyIsData
        {
            get => _onlyIsData;
            set
            {
                _onlyIsData = value;
                RaisePropertyChanged(() => OnlyIsData);
            }
        }

        /// <summary>
        /// Login flag that must also be true before the approve button is shown for the user's own
        /// or data-only view.
        /// </summary>
        public bool AutomaticApproval
        {
            get => _automaticApproval;
            set
            {
                _automaticApproval = value;
                RaisePropertyChanged(() => AutomaticApproval);
            }
        }

        

        public EmployeeWeeklyScheduleListModel EmployeeWeeklySchedules
        {
        get;
        set;
        }

        


        public ICommand PageAppearingCommand => AsyncCommand.Create(PageAppearingAsync);

        /// <summary>
        /// Each command getter returns a new Command; the two mark commands differ only in the
        /// half-day flag, which turns picker mode 0 into mode 1.
        /// </summary>
        public ICommand addVacationCommand =>
         new Command(async (item) => await ExecuteEventSelectedCommand(item,false));

        public ICommand addHalfVacationCommand =>
         new Command(async (item) => await ExecuteEventSelectedCommand(item, true));

        public ICommand uncheckVacationCommand =>
         new Command(async (item) => await ExecuteEventUnSelectedCommand(item));

        public ICommand approveVacationCommand =>
         new Command(async (item) => await ExecuteApproveSelectedCommand(item));

        public ICommand VacationResumeCommand =>
         new Command(async (item) => await ExecuteResumeVacationsCommand());

        public ICommand MonthResumeCommand =>
         new Command(async (item) => await ExecuteResumeMonthCommand());

        public ICommand SelectEmployeeCommand =>
         new Command(async (item) => await ExecuteSelectEmployeeCommand());

        /// <summary>
        /// Plain accessors over the static fields, so reading StartDate on any instance gives the
        /// value last set by any constructor.
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
            }
        }      
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
            }
        }
       

      
        public int TopResults
        {
            get { return _topResults; }
            set
            {
                _topResults = value;
            }
        }

        public int Status
        {
            get { return _status; }
            set
            {
                _status = value;
            }
        }

        /// <summary>
        /// Text returned by the hours-package query for the selected employee and client, reloaded
        /// with each fetch.
        /// </summary>
        public string PackageHours
        {
            get { return _packageHours; }
            set 
            {
                _packageHours = value;
                RaisePropertyChanged(() => PackageHours);
            }
        }

        
        public access.track.Models.Schedules.EmployeeWeeklyScheduleListModel SelectedSchedule
        {
            get
            {
                return _selectedSchedule;
            }
            set
            {
                _selectedSchedule = value;
                RaisePropertyChanged(() => SelectedSchedule);
            }
        }
        
       
        public ObservableRangeCollection<EmployeeResult> Employees
        {
            get
            {
                return this._employees;
            }
            set
            {
                _employees = value;
                RaisePropertyChanged(() => this.Employees);
            }
        }               

        /// <summary>
        /// Once initialized, a new selection first recomputes the approve button and minimum date
        /// through SyncPermission, then reloads the employee's data; during the constructor neither
        /// runs.
        /// </summary>
        public EmployeeResult SelectedEmployee
        {
            get
            {
                return this._selectedEmployee;
            }
            set
            {
                this._selectedEmployee = value;
                RaisePropertyChanged(() => this.SelectedEmployee);               
                if (_isInitialized)
                {
                    SyncPermission();
                    AsyncRunner.Run(FetchEmployeeVacationsAsync(), null);
                }
            }
        }

       
        /// <summary>
        /// IsBusy raises change for IsNotBusy as well, because IsNotBusy is computed and has no
        /// setter of its own.
        /// </summary>
        public bool IsNotBusy => !IsBusy;

        private bool _isBusy;


        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                _isBusy = value;
                RaisePropertyChanged(() => IsBusy);
                RaisePropertyChanged(() => IsNotBusy);
            }
        }
        /// <summary>
        /// A new CultureInfo for Portuguese (Portugal) is built on every read.
        /// </summary>
        public CultureInfo Culture => new CultureInfo("pt-PT");

        /// <summary>
        /// Joins the localized Calendar and Vacations strings with a slash.
        /// </summary>
        public string Title => Localization.Resources.LocalTranslation.Calendar + "/" + Localization.Resources.LocalTranslation.Vacations;
        #endregion
        public EmployeeWeeklyScheduleViewModel(
            Authorization.Users.IUserAppService userAppService,
            Authorization.Users.Profile.IProfileAppService profileService,
            ApiClient.IAccessTokenManager accessTokenManager,
            access.track.Services.Storage.IDataStorageService dataStorageService,
            access.track.Dalbevia.IEmployeesAppService employeesAppService,
            access.track.Common.ProxyFileUploadControllerService proxyFileUploadControllerService,
            access.track.Dalbevia.IEmployeesSchedulesAppService employeesSchedulesAppService,
            access.track.Dalbevia.IUsersAppService usersAppService)
        {

            // Events is created before InitializeUserProperties runs, so the calendar binds to an
            // empty collection until the first fetch replaces it.
            Events = new EventCollection();

            _userAppService = userAppService;
            _profileService = profileService;
            _accessTokenManager = accessTokenManager;
            _dataStorageService = dataStorageService;
            _employeesAppService = employeesAppService;
            _proxyFileUploadControllerService = proxyFileUploadControllerService;
            _employeesSchedulesAppService = employeesSchedulesAppService;
            _usersAppService = usersAppService;

            // StartDate becomes the first day of the current month at midnight, and EndDate is the
            // current moment plus one day, keeping its time of day.
            TopResults = 30;
            StartDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            EndDate = DateTime.Now.AddDays(1);
           

            InitializeUserProperties();
        }

        /// <summary>
        /// Reads everything from _accessTokenManager.ResultLogin, so a login result must already
        /// exist when the view model is built.
        /// </summary>
        private void InitializeUserProperties()
        {
            roles = _accessTokenManager.ResultLogin.FunctionDtoList;
            idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();
            Client = _accessTokenManager.ResultLogin.UserDto.Client ?? "";
            idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString().ToString();
            
            OnlyIsData = _accessTokenManager.ResultLogin.UserDto.OnlyIsData;
            ButtonChangeEmployeePermission = !OnlyIsData;

            AutomaticApproval = _accessTokenManager.ResultLogin.UserDto.AutomaticApproval;

            // Falls back to a fixed employee record when the login carries none; because
            // _isInitialized is still false, this assignment fetches nothing and skips
            // SyncPermission.
            SelectedEmployee = _accessTokenManager.ResultLogin.Employee ?? new EmployeeResult() { IdEmployees = Guid.Parse("4a4ba34f-3395-4544-843c-db227dd9c1fc"), Name = "dalbevia" };
           
            // Copies the login's employee list into the bound collection that later seeds the
            // employee picker.
            _employees.AddRange(_accessTokenManager.ResultLogin.EmployeeList, System.Collections.Specialized.NotifyCollectionChangedAction.Add);

            this._status = 0;

        }

        /// <summary>
        /// Runs the first load only once; _isInitialized is set even when the load throws, so later
        /// appearances never repeat it.
        /// </summary>
        private async Task PageAppearingAsync()
        {
            if (!_isInitialized)
            {
                try
                {
                    IsBusy = true;
                    // The fetch runs before permissions are computed, and any exception from
                    // either call is discarded, leaving whatever state was set before it.
                    await FetchEmployeeVacationsAsync(true);
                    await GetUserPermissions();
                }
                catch
                {

                }
                finally
                {
                    IsBusy = false;
                }
            }

            _isInitialized = true;

        }
        

        /// <summary>
        /// Copies the portal parameters from the login, then shows each action button only if the
        /// user's roles contain the matching function id; the half-day and unmark buttons also need
        /// their portal flag.
        /// </summary>
        private async Task GetUserPermissions()
        {
            PortalHalfDayVacations = _accessTokenManager.ResultLogin.ParametersDto.PortalHalfDayVacations;
            PortalUnmarkVacations = _accessTokenManager.ResultLogin.ParametersDto.PortalUnmarkVacations;
            DontAllowCancelApprovedVacations = _accessTokenManager.ResultLogin.ParametersDto.DontAllowCancelApprovedVacations;
            AllowEmployeesChangeBackVacations = _accessTokenManager.ResultLogin.ParametersDto.AllowEmployeesChangeBackVacations;
            VacationsWithoutSchedule = _accessTokenManager.ResultLogin.ParametersDto.VacationsWithoutSchedule;

                // Re-enables the action buttons unconditionally; each command clears this flag
                // while its popup is being opened.
                ButtonPressPermission = true;

                ShowMarkVacationButton = roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b711"));

                    // Uses the same role as full-day marking, so half-day marking shows only where
                    // full-day marking shows and PortalHalfDayVacations is true.
                    ShowMarkHalfDayVacationButton = ((roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b711")) && PortalHalfDayVacations) ? true : false);

                ShowUnmarkVacationButton = (roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b713")) && PortalUnmarkVacations) ? true : false;

            // Must run after the parameters above are read, because it depends on
            // AllowEmployeesChangeBackVacations and overrides DontAllowCancelApprovedVacations.
            SyncPermission();

        }

        /// <summary>
        /// Sets the approve button and minimum mark date according to whether the viewed employee
        /// is the user's own; idEmployee and the selected id are compared as Guid strings.
        /// </summary>
        private void SyncPermission()
        {
            try
            {
                // For the user's own employee, or for a data-only user, approval also needs
                // AutomaticApproval; for anyone else the role alone is enough.
                if (OnlyIsData  || idEmployee.Equals(SelectedEmployee.IdEmployees.ToString()))
                {
                        ShowApproveButton = roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b714")) && AutomaticApproval;
                    // Example: when back changes are not allowed and this runs at 10:00, the
                    // minimum becomes 10:00 on the previous day.
                    if (!AllowEmployeesChangeBackVacations)  
                        _minimumDateToMark = DateTime.Now.AddDays(-1);
                }
                else
                {
                        ShowApproveButton = roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b714"));
                }

                // For users who are not data-only, the cancel-approved value read from the portal
                // parameters is replaced by false, and that false is what every picker receives.
                if (!OnlyIsData)
                {
                    DontAllowCancelApprovedVacations = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the month's calendar events, the year's vacation status and the hours package in
        /// that order; if one call throws, the later ones are skipped and earlier results stay.
        /// </summary>
        public async Task FetchEmployeeVacationsAsync(bool year = false)
        {
            try
            {
                if (SelectedEmployee.IdEmployees.ToString() != null)
                {
                    // Year, Month and Day are read at call time, so the loaded month is whichever
                    // the calendar last reported.
                    Events = await LoadCalendarEvents.FetchEmployeeVacationsAsync(SelectedEmployee.IdEmployees.ToString(),Year, Month, Day);
                    _vacationEmployeeStatus = await LoadCalendarEvents.FetchEmployeeVacationYearStatusAsync(SelectedEmployee.IdEmployees.ToString(), Year);

                        PackageHours = await _employeesAppService.GetAllHoursPackageFiltrerByIdEmployeeAndDate(SelectedEmployee.IdEmployees.ToString(), Client);
                      
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the picker in mode 0 for full days or 1 for half days; the callback posts the
        /// picked dates, shows the server's message localized, resets the selected range and
        /// reloads only Events.
        /// </summary>
        private async Task ExecuteEventSelectedCommand(object item, bool halfDay=false)
        {
           
            var type = halfDay ? 1 : 0;
            ButtonPressPermission = false;
            List<DateTime> newVacationDates = new List<DateTime>();
            if (_selectedEmployee != null && !string.IsNullOrEmpty(_selectedEmployee.IdEmployees.ToString()))
            {
               // Formatting _minimumDateToMark to whole seconds and parsing it back drops the
               // fractional part, for example 10:15:30.750 becomes 10:15:30; the unmark and
               // approve pickers get the unrounded value.
               await PopupNavigation.Instance.PushAsync(new CalendarRangePickerPopupSelectedDates(async (calendarPickerResult) => {
                    // A cancelled picker does nothing, while a confirmed picker with no dates
                    // shows a fixed alert instead.
                    if (calendarPickerResult.IsSuccess && calendarPickerResult.SelectedDates?.Count > 0)
                    {
                        newVacationDates = calendarPickerResult.SelectedDates;
                        
                        try
                        {
                            if (newVacationDates.Count > 0)
                            {
                                IsBusy = true;
                                // Only the employee, user, dates, half-day flag and client vary
                                // between calls; the trailing arguments are constant.
                                string message = await _employeesSchedulesAppService.AddEmployeeVacations(_selectedEmployee.IdEmployees.ToString(), idUser, newVacationDates, halfDay, Client, -1, false, new DateTime(), new DateTime(),false, "");
                                   
                                await Utils.showNotification(LocalTranslationHelper.Localize("Vacations"), LocalTranslationHelper.Localize(message));

                                SelectedStartDate = DateTime.Now;
                                SelectedEndDate = DateTime.Now;
                                   
                                // Only the month's events are reloaded here; the yearly status and
                                // hours package stay as they were until the next full fetch.
                                Events = await LoadCalendarEvents.FetchEmployeeVacationsAsync(SelectedEmployee.IdEmployees.ToString(), Year, Month, Day);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            IsBusy = false;
                        }
                    }
                    else
                    {
                        if (calendarPickerResult.IsSuccess)
                        {
                            await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Popup result", "Nada selecionado", "Ok");
                        }
                    }
                }, Events, _vacationEmployeeStatus, type , _selectedEmployee.IdEmployees.ToString(), _year, _month, Convert.ToDateTime(_minimumDateToMark.ToString("yyyy-MM-dd HH:mm:ss")), VacationsWithoutSchedule, DontAllowCancelApprovedVacations) );

            }
            else
            {
                await Utils.DisplayAlertForXSeconds(LocalTranslation.Warning, LocalTranslation.YouMustHaveASelectedEmployee, "Ok", 3);
            }
            // Re-enabled once PushAsync returns; the picker callback guards its own work with
            // IsBusy instead.
            ButtonPressPermission = true;
        }

        /// <summary>
        /// Same flow as marking, but in picker mode 2, and posting to UnselectEmployeeVacations,
        /// which takes no half-day flag.
        /// </summary>
        private async Task ExecuteEventUnSelectedCommand(object item)
        {
            ButtonPressPermission = false;
            List<DateTime> newVacationDates = new List<DateTime>();
            if (_selectedEmployee != null && !string.IsNullOrEmpty(_selectedEmployee.IdEmployees.ToString()))
            {
                await PopupNavigation.Instance.PushAsync(new CalendarRangePickerPopupSelectedDates(async (calendarPickerResult) => {
                    if (calendarPickerResult.IsSuccess && calendarPickerResult.SelectedDates?.Count > 0)
                    {
                        newVacationDates = calendarPickerResult.SelectedDates;

                        try
                        {
                            if (newVacationDates.Count > 0)
                            {
                                IsBusy = true; 
                                string message = await _employeesSchedulesAppService.UnselectEmployeeVacations(_selectedEmployee.IdEmployees.ToString(), idUser, newVacationDates, Client, -1, false, new DateTime(), new DateTime());

                                await Utils.showNotification(LocalTranslationHelper.Localize("Vacations"), LocalTranslationHelper.Localize(message));

                                SelectedStartDate = DateTime.Now;
                                SelectedEndDate = DateTime.Now;

                                Events = await LoadCalendarEvents.FetchEmployeeVacationsAsync(SelectedEmployee.IdEmployees.ToString(), Year, Month, Day);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            IsBusy = false;
                        }
                    }
                    else
                    {
                        if (calendarPickerResult.IsSuccess)
                        {
                            await Xamarin.Forms.Application.Current.MainPage.DisplayAlert("Popup result", "Nada selecionado", "Ok");
                        }
                    }
                }, Events, _vacationEmployeeStatus, 2, _selectedEmployee.IdEmployees.ToString(), _year, _month, _minimumDateToMark, VacationsWithoutSchedule, DontAllowCancelApprovedVacations));

            }
            else
            {
                await Utils.DisplayAlertForXSeconds(LocalTranslation.Warning, LocalTranslation.YouMustHaveASelectedEmployee, "Ok", 3);
            }

            ButtonPressPermission = true;
        }

        /// <summary>
        /// Same flow in picker mode 3, posting the dates to ApproveEmployeeVacations with a
        /// constant false flag.
        /// </summary>
        private async Task ExecuteApproveSelectedCommand(object item)
        {
            ButtonPressPermission = false;
            if (_selectedEmployee != null && !string.IsNullOrEmpty(_selectedEmployee.IdEmployees.ToString()))
            {
                List<DateTime> newVacationDates = new List<DateTime>();
                await PopupNavigation.Instance.PushAsync(new CalendarRangePickerPopupSelectedDates(async (calendarPickerResult) =>
                {
                    if (calendarPickerResult.IsSuccess && calendarPickerResult.SelectedDates?.Count > 0)
                    {
                        newVacationDates = calendarPickerResult.SelectedDates;
                       
                        try
                        {
                            if (newVacationDates.Count > 0)
                            {
                                IsBusy = true;
                                string message = await _employeesSchedulesAppService.ApproveEmployeeVacations(_selectedEmployee.IdEmployees.ToString(), idUser, newVacationDates, false, Client);

                                await Utils.showNotification(LocalTranslationHelper.Localize("Vacations"), LocalTranslationHelper.Localize(message));

                                SelectedStartDate = DateTime.Now;
                                SelectedEndDate = DateTime.Now;

                                Events = await LoadCalendarEvents.FetchEmployeeVacationsAsync(SelectedEmployee.IdEmployees.ToString(), Year, Month, Day);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            IsBusy = false;
                        }
                    }
                    else
                    {
                        if (calendarPickerResult.IsSuccess)
                        {
                            await Xamarin.Forms.Application.Current.MainPage.DisplayAlert(LocalTranslationHelper.Localize("Warning"), "Nada selecionado", "Ok");
                        }
                    }
                }, Events, _vacationEmployeeStatus, 3, _selectedEmployee.IdEmployees.ToString(), _year, _month, _minimumDateToMark, VacationsWithoutSchedule, DontAllowCancelApprovedVacations));

            }
            else
            {
                await Utils.DisplayAlertForXSeconds(LocalTranslation.Warning, LocalTranslation.YouMustHaveASelectedEmployee, "Ok", 3);
            }
            ButtonPressPermission = true;
        }

        /// <summary>
        /// Opens the yearly summary popup for the selected employee and the current Year, and does
        /// not wait for any result from it.
        /// </summary>
        private async Task ExecuteResumeVacationsCommand()
        {
            if (SelectedEmployee != null && !string.IsNullOrEmpty(SelectedEmployee.IdEmployees.ToString()))
            {
                await PopupNavigation.Instance.PushAsync(new ShowCalendarResume(SelectedEmployee.IdEmployees.ToString(), Year));

            }
            else
            {
                await Utils.DisplayAlertForXSeconds(LocalTranslation.Warning, LocalTranslation.YouMustHaveASelectedEmployee, "Ok", 3);
            }
        }

        /// <summary>
        /// Opens the month summary popup the same way, passing the current Year and Month.
        /// </summary>
        private async Task ExecuteResumeMonthCommand()
        {
            if (SelectedEmployee != null && !string.IsNullOrEmpty(SelectedEmployee.IdEmployees.ToString()))
            {
                await PopupNavigation.Instance.PushAsync(new ShowCalendarMonthResume(SelectedEmployee.IdEmployees.ToString(), Year, Month));

            }
            else
            {
                await Utils.DisplayAlertForXSeconds(LocalTranslation.Warning, LocalTranslation.YouMustHaveASelectedEmployee, "Ok", 3);
            }
        }
        
        private async Task ExecuteSelectEmployeeCommand()
        {
           

        }

        

        /// <summary>
        /// Lets the user pick an employee; the popup starts from the current list when it has items
        /// and is otherwise built without one.
        /// </summary>
        private async Task employeePicker_Clicked()
        {
            try
            {
                ButtonPressPermission = false;
                PopUpEmployeesPickerView popUpPage = (Employees != null && Employees.Count > 0) ? new PopUpEmployeesPickerView(Employees, true, false) : new PopUpEmployeesPickerView(true, false);
                
                await PopupNavigation.Instance.PushAsync(popUpPage);
                var resultFromPopUp = await popUpPage.ResultFromPopUp();

                // A null or empty result leaves both the list and the selection unchanged.
                if (resultFromPopUp != null && resultFromPopUp.Count > 0)
                {
                    // Clears the old collection before swapping in the returned one. The new
                    // selection is the first item flagged IsSelected, or null if none, and once
                    // initialized, setting it runs SyncPermission and a reload.
                    Employees.Clear();
                    Employees = resultFromPopUp;
                    SelectedEmployee = Employees.Where(x => x.IsSelected).FirstOrDefault();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The buttons are re-enabled even when the popup throws.
                ButtonPressPermission = true;
            }
        }

    }


}
