/*
 * Runs the dashboard screen. It loads the logged-in user's access movements for a date range from
 * the movements service and turns each returned DataRow into a display model. It also loads
 * statistics and warnings for popups. PageAppearingAsync resets the collections and statistics,
 * sets the range to the current month, picks a portal base URL and then calls FetchDataAsync,
 * which reads the static date fields and Status and replaces Moviments. The filter button opens a
 * popup and keeps its FilteredResults in a field; ApplyFilterMoviments then refetches and narrows
 * the list by the selected employees and task codes. The statistics and alerts buttons refresh
 * their data before opening their popups, and most steps catch and discard exceptions so that
 * defaults or earlier data stay in place.
 */
using access.track.Authorization.Users;
using access.track.Authorization.Users.Profile;
using access.track.Authorization.Users.Dto;
using access.track.Core.Threading;
using access.track.ApiClient;
using access.track.ApiClient.Models;
using access.track.Localization;
using access.track.Models.Common;
using access.track.Models.Moviments;
using access.track.Services;
using access.track.Services.Storage;
using access.track.ViewModels.Base;
using access.track.Views;
using access.track.Views.DisplayWindows;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using track.Models;
using Xamarin.Forms;
using MvvmHelpers;
using System.Data;
using access.track.Models.Warnings;
using time.track.logic.Dtos;
using access.track.Localization.Resources;
using access.track.Commands;

namespace access.track.ViewModels
{
    /// <summary>
    /// View model behind the dashboard page. Its public commands and tap handlers are the entry
    /// points, and most of its state lives in instance fields that are reset each time the page
    /// appears. The date range is the exception: it sits in static fields.
    /// </summary>
    public class DashboardViewModel : XamarinViewModel
    {
        #region Fields - Services and Dependencies

        private readonly IUserAppService _userAppService;
        private readonly IProfileAppService _profileService;
        /// <summary>
        /// Public and also handed to the warnings popup in BtnAlertsAsync, which receives this same
        /// service instance.
        /// </summary>
        public readonly access.track.Dalbevia.IMovimentsAppService _movimentsAppService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly access.track.Dalbevia.IEmployeesAppService _employeeAppService;
        private readonly IDataStorageService _dataStorageService;

        #endregion

        #region Fields - Client Access
        private string idUser;

        /// <summary>
        /// Client id taken once from the login result in the constructor. It is an empty string
        /// when the login has no user or reading it throws.
        /// </summary>
        public string client;

        #endregion

        #region Fields - Date Range
        /// <summary>
        /// Static, so every instance of this view model shares one date range: a new instance
        /// starts from whatever range another instance last set. FetchDataAsync reads these fields
        /// directly rather than through the properties.
        /// </summary>
        private static DateTime _startDate;
        private static DateTime _endDate;
        #endregion

        #region Fields - User Data
        private readonly GetUsersInput _input;
        /// <summary>
        /// Overwritten on every FetchDataAsync call with the logged-in user's employee id, or with
        /// an empty string when there is no user.
        /// </summary>
        private string idEmployee = null;
        #endregion

        #region Fields - UI Components
        private MovimentsListModel _selectedUser;
        private MovimentsListModel _selectedMoviment;
        private ObservableRangeCollection<WarningsNewModel> _warningsDocuments;
        private ObservableRangeCollection<WarningsModel> _warnings;
        /// <summary>
        /// Backing field of GroupWarning. FetchWarningsAsync fills it in place through the field,
        /// so the UI sees the additions through the collection's own change events rather than a
        /// property change.
        /// </summary>
        private ObservableRangeCollection<WarningsNewModel> _groupWarning;
        /// <summary>
        /// PageAppearingAsync replaces this instance. SetDefaultStatistics and FetchStatisticsAsync
        /// then write into its fields directly, and those writes do not pass through the Statistics
        /// setter.
        /// </summary>
        private StatisticsModel _statistics;

        public ObservableRangeCollection<GroupedWarningsModel> GroupedWarnings { get; set; }
        #endregion

        #region Fields - State Management
        /// <summary>
        /// Number of movements currently in Moviments; Title is built from it. It is updated after
        /// each fetch and after filtering, and Title must be re-raised by hand each time.
        /// </summary>
        private int _totalUsersCount;
        private int _currentPage;
        private bool _isInitialized;
        private string key;
        /// <summary>
        /// Base URL for employee photos. It is set in PageAppearingAsync, and FetchDataAsync
        /// appends "images/pictures/..." straight onto it, so it must end with a slash.
        /// </summary>
        private string portalUrl;
        public int _topResults;
        #endregion

        #region Commands
        /// <summary>
        /// These two commands are created in PageAppearingAsync, so their properties return null
        /// until the page has appeared once.
        /// </summary>
        private Command employeeImageTappedCommand;
        private Command listViewItemTappedCommand;
        private Command itemTappedCommand;
        #endregion

        #region Properties - Collections
        /// <summary>
        /// Read through to the login result on every access, so it throws if ResultLogin is null.
        /// </summary>
        public List<time.track.logic.Dtos.FunctionDto> FunctionDtoList => _accessTokenManager.ResultLogin.FunctionDtoList;

        private ObservableRangeCollection<MovimentsListModel> _moviments = new ObservableRangeCollection<MovimentsListModel>();

        /// <summary>
        /// The setter raises a change for the property, but fetching and filtering mostly mutate
        /// this collection in place with Clear and AddRange instead of replacing it.
        /// </summary>
        public ObservableRangeCollection<MovimentsListModel> Moviments { get => _moviments; set { _moviments = value; RaisePropertyChanged(() => Moviments); } }

        private List<DocumentsModel> _documents { get; set; } = new List<DocumentsModel>();
        #endregion

        #region Properties - Commands
        /// <summary>
        /// Expression-bodied, so each read of these properties builds a new command object that
        /// wraps the same method.
        /// </summary>
        public ICommand BtnMovimentsCommand => AsyncCommand.Create(BtnMovimentsAsync);
        public ICommand PageAppearingCommand => HttpRequestCommand.Create(PageAppearingAsync);
        public ICommand RefreshStatisticsCommand => HttpRequestCommand.Create(FetchStatisticsAsync);
        public ICommand RefreshMovimentsCommand => HttpRequestCommand.Create(PageRefreshingAsync);
        public ICommand BtnStatisticsCommand => HttpRequestCommand.Create(BtnStatisticsAsync);
        public ICommand BtnOcupationCommand => HttpRequestCommand.Create(BtnOcupationAsync);
        public ICommand BtnAlertsCommand => HttpRequestCommand.Create(BtnAlertsAsync);
        #endregion

        #region Properties - Public
        /// <summary>
        /// Writes the shared static field and raises no property change, so bound controls are not
        /// told when the range is changed in code.
        /// </summary>
        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                _startDate = value;
            }
        }

        public DateTime EndDate
        {
            get => _endDate;
            set
            {
                _endDate = value;
            }
        }

        /// <summary>
        /// Set to zero when the page appears; nothing else in this class writes it.
        /// </summary>
        public int Count { get; private set; }

        public StatisticsModel Statistics
        {
            get => _statistics;
            set
            {
                _statistics = value;
                RaisePropertyChanged(() => Statistics);
            }
        }

        public MovimentsListModel SelectedMoviment
        {
            get => _selectedMoviment;
            set
            {
                _selectedMoviment = value;
                RaisePropertyChanged(() => SelectedMoviment);
            }
        }

        public ObservableRangeCollection<WarningsModel> Warnings
        {
            get => _warnings;
            set
            {
                _warnings = value;
                RaisePropertyChanged(() => Warnings);
            }
        }

        public ObservableRangeCollection<WarningsNewModel> WarningsDocuments
        {
            get => _warningsDocuments;
            set
            {
                _warningsDocuments = value;
                RaisePropertyChanged(() => WarningsDocuments);
            }
        }

        public ObservableRangeCollection<WarningsNewModel> GroupWarning
        {
            get => _groupWarning;
            set
            {
                _groupWarning = value;
                RaisePropertyChanged(() => GroupWarning);
            }
        }

        /// <summary>
        /// Localized "Movements" label carrying _totalUsersCount. It is computed on each read, so
        /// code that changes the count calls RaisePropertyChanged for Title afterwards.
        /// </summary>
        public string Title => $"{"Movements".LocalizeWithParantheses(_totalUsersCount)}";
        #endregion

        #region Fields - Models
        private PhotoStorageModel photoStorage = new PhotoStorageModel();
        private INavigation _navigation = DependencyService.Get<INavigation>();

        private FilteredResults filterResults = new FilteredResults();
        #endregion

        /// <summary>
        /// Stores the injected services and captures the client id. No data is loaded here; loading
        /// starts in PageAppearingAsync.
        /// </summary>
        public DashboardViewModel(
            IUserAppService userAppService,
            IProfileAppService profileService,
            access.track.Dalbevia.IMovimentsAppService movimentsAppService,
            IAccessTokenManager accessTokenManager,
            access.track.Dalbevia.IEmployeesAppService employeesAppService,
            IDataStorageService dataStorageService)
        {
            _userAppService = userAppService;
            _profileService = profileService;
            _movimentsAppService = movimentsAppService;
            _accessTokenManager = accessTokenManager;
            _employeeAppService = employeesAppService;
            _dataStorageService = dataStorageService;

            try
            {
                // The ?. guards only UserDto. A null ResultLogin throws NullReferenceException,
                // which the catch turns into an empty client.
                client = _accessTokenManager.ResultLogin.UserDto?.Client ?? string.Empty;
            }
            catch (Exception)
            {
                client = string.Empty;
            }
        }

        #region Public Methods

        /// <summary>
        /// Handles page appearing event - initializes data
        /// </summary>
        public async Task PageAppearingAsync()
        {
            try
            {
                // Resets state from any earlier visit before fetching, so stale movements,
                // warnings and statistics are not shown while the new load runs.
                Count = 0;
                Status = 0;
                Moviments = new ObservableRangeCollection<MovimentsListModel>();
                Warnings = new ObservableRangeCollection<WarningsModel>();
                GroupWarning = new ObservableRangeCollection<WarningsNewModel>();
                Statistics = new StatisticsModel();
                // Must come after Statistics is assigned above, because SetDefaultStatistics
                // writes into that instance.
                SetDefaultStatistics();

                employeeImageTappedCommand = new Command(OnEmployeeImageTapped);
                listViewItemTappedCommand = new Command(OnListViewItemTapped);

                try
                {
                    // The range runs from the first of the current month at midnight up to now.
                    // For example, on the 15th at 10:00 it spans the 1st 00:00 to the 15th 10:00.
                    int year = DateTime.Now.Year;
                    int month = DateTime.Now.Month;
                    StartDate = new DateTime(year, month, 1);
                    EndDate = DateTime.Now;
                }
                catch (Exception ex)
                {
                    // Fallback range covering the last 30 days.
                    StartDate = DateTime.Now.AddDays(-30);
                    EndDate = DateTime.Now;
                }

                try
                {
                    // The ?. guards only ResultLogin. If UserDto is null the access throws, and
                    // the catch falls back to the same default portal address used for an empty
                    // value.
                    portalUrl = string.IsNullOrEmpty(_accessTokenManager.ResultLogin?.UserDto.PortalUrl) ? "https://cloud.portal.example/" : _accessTokenManager.ResultLogin.UserDto.PortalUrl;
                }
                catch (Exception ex)
                {
                    portalUrl = "https://cloud.portal.example/";
                }

                // FetchDataAsync reads the date range and portalUrl set above, so those
                // assignments must run first.
                await FetchDataAsync(); // Fetch initial data
                // Reached only when the fetch did not throw out of FetchDataAsync.
                _isInitialized = true;
            }
            catch (Exception ex)
            {
                // The alert is wrapped in its own try because MainPage may be missing when the
                // page is being torn down.
                try
                {
                    await Application.Current.MainPage.DisplayAlert("Error", "An error occurred while loading the dashboard. Please try again.", "OK");
                }
                catch
                {
                    // Ignore alert errors if page is not available
                }
            }
        }

        /// <summary>
        /// Handles moviment button tap - opens filter dialog
        /// </summary>
        public async Task BtnMovimentsAsync()
        {
            // Passes the current range, status and earlier employee and task selections to the
            // popup, so the popup reopens with the previous choices. The returned FilteredResults
            // replaces the field.
            filterResults = await PopUpWindow.DateAndStatusFilterBox(_navigation, true, StartDate, EndDate, Status, filterResults.ListEmployeesSelected, filterResults.ListTasksSelected);
            EndDate = filterResults.EndDate;
            StartDate = filterResults.StartDate;
            Moviments.Clear();
            Status = Convert.ToInt32(filterResults.Status);
            // ApplyFilterMoviments rereads the same values from filterResults, which is why it
            // also works when it is called on its own.
            await ApplyFilterMoviments();
        }

        /// <summary>
        /// Applies selected filters to movements list
        /// </summary>
        public async Task ApplyFilterMoviments()
        {
            try
            {
                EndDate = filterResults.EndDate;
                StartDate = filterResults.StartDate;
                Status = Convert.ToInt32(filterResults.Status);
                Moviments.Clear();
                // Refetches the complete list for the chosen range and status before narrowing it
                // in memory below.
                await FetchDataAsync();

                // Employee ids are turned into strings so they can be compared with the string
                // IdEmployee stored on each movement.
                HashSet<string> selectedEmployees = new HashSet<string>(filterResults.ListEmployeesSelected.Where(emp => emp.IsSelected == true).Select(emp => emp.IdEmployees.ToString()));
                HashSet<string> selectedTasks = new HashSet<string>(filterResults.ListTasksSelected.Where(task => task.selectedTask == true).Select(task => task.code));

                // When both employees and tasks are selected, a movement must match both.
                // Otherwise either match is enough. For example, employees {A} and tasks {T1} keep
                // only A's movements with code T1, while employees {A} alone keeps all of A's
                // movements. With nothing selected, the OR finds no matches.
                List<MovimentsListModel> filteredMoviments = (selectedEmployees.Count > 0 && selectedTasks.Count > 0)
                                                             ? Moviments.Where(mov => selectedEmployees.Contains(mov.IdEmployee) && selectedTasks.Contains(mov.WorkCode)).ToList()
                                                             : Moviments.Where(mov => selectedEmployees.Contains(mov.IdEmployee) || selectedTasks.Contains(mov.WorkCode)).ToList();

                // Marks the kept movements as selected so the list can highlight them.
                foreach (var mov in filteredMoviments)
                {
                    mov.IsSelected = true;
                }


                // Any match implies a selection, so the list is replaced exactly when some filter
                // was chosen. A selection with no matches empties the list; no selection keeps the
                // full fetched list.
                if (filteredMoviments.Any() || selectedEmployees.Any() || selectedTasks.Any())
                {
                    Moviments.Clear();
                    Moviments.AddRange(filteredMoviments);
                }
                if (!Moviments.Any())
                {
                    // Shown when the final list is empty, reporting zero search results.
                    await Application.Current.MainPage.DisplayAlert(LocalTranslation.Warning, LocalTranslation.SearchResults + ": " + 0, "OK");
                }
                // Recounts after filtering so the title shows the narrowed total.
                _totalUsersCount = Moviments.Count;
                RaisePropertyChanged(() => Title);
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("Error", "Ocurreu um erro a processar os filtros.", "OK");
            }
        }

        /// <summary>
        /// Handles page refresh event
        /// </summary>
        public async Task PageRefreshingAsync()
        {
            // Reloads with the current range and Status; filter selections are not reapplied here.
            await FetchDataAsync();
        }

        /// <summary>
        /// Fetches statistics data from API
        /// </summary>
        public async Task FetchStatisticsAsync()
        {
            try
            {
                // IsBusy is reset in the finally block, so the indicator clears even when the
                // request fails.
                IsBusy = true;

                DateTime dateNow = DateTime.Now;
                // Round-tripping through the default string format keeps only whole seconds, so
                // milliseconds are dropped before the value is converted to UTC.
                dateNow = DateTime.Parse(dateNow.ToString());
                DateTime now = dateNow.ToUniversalTime();

                // The client is read here without null guards; any exception falls to the outer
                // catch, which restores the default statistics.
                var result = await _movimentsAppService.getAccessStatisticsFromDate(now, _accessTokenManager.ResultLogin.UserDto.Client);

                if (result != null && result.Rows.Count > 0)
                {
                    try
                    {
                        // Each row overwrites the same fields, so when several rows come back the
                        // last row's values are the ones kept.
                        foreach (DataRow row in result.Rows)
                        {
                            try
                            {

                                // A missing column throws ArgumentException. The per-row catch
                                // then leaves the fields already assigned from that row in place.
                                Statistics.EmployeesIn = row["employeesIn"]?.ToString() ?? "0";
                                Statistics.EmployeesLate = row["employeesLate"]?.ToString() ?? "0";
                                Statistics.EmployeesLateOut = row["employeesLateOut"]?.ToString() ?? "0";
                                Statistics.EmployeesOnBreak = row["employeesOnBreak"]?.ToString() ?? "0";
                                Statistics.EmployeesFault = row["employeesFault"]?.ToString() ?? "0";
                                Statistics.EmployeesVacation = row["employeesVacation"]?.ToString() ?? "0";
                                Statistics.EmployeesAbsences = row["employeesAbsences"]?.ToString() ?? "0";
                                Statistics.EmployeesExtraHours = row["employeesExtraHours"]?.ToString() ?? "0";
                                Statistics.EmployeesOthers = row["employeesOthers"]?.ToString() ?? "0";

                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while walking the rows resets every statistic to zero.
                        SetDefaultStatistics();
                    }
                }
                else
                {
                    // An empty or null result also resets the statistics to zero.
                    SetDefaultStatistics();
                }
            }
            catch (Exception ex)
            {

                SetDefaultStatistics();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Helper method to set default statistics values
        /// </summary>
        private void SetDefaultStatistics()
        {
            // Writes into the current Statistics instance instead of creating one, so it throws if
            // Statistics is null. Callers create the instance first.
            Statistics.IdStatistics = Guid.Empty;
            Statistics.Date = DateTime.Now;
            Statistics.EmployeesIn = "0";
            Statistics.EmployeesLate = "0";
            Statistics.EmployeesLateOut = "0";
            Statistics.EmployeesOnBreak = "0";
            Statistics.EmployeesFault = "0";
            Statistics.EmployeesVacation = "0";
            Statistics.EmployeesAbsences = "0";
            Statistics.EmployeesExtraHours = "0";
            Statistics.ConnectedDevices = "0";
            Statistics.EmployeesOut = "0";
            Statistics.EmployeesMovimentsIn = "0";
            Statistics.EmployeesMovimentsOut = "0";
        }

        /// <summary>
        /// Fetches warnings data from API
        /// </summary>
        private async Task FetchWarningsAsync()
        {
            // Loads up to 10 warnings for the logged-in employee into _groupWarning, each with up
            // to 5 attached documents. Every failure is swallowed, and the collection is left with
            // whatever was added before the failure.
            try
            {
                // Show loading indicator
                IsBusy = true;

                // Get API result
                string idUser = _accessTokenManager.ResultLogin.UserDto?.IdUsers.ToString() ?? string.Empty;

                // All three ids must be non-empty. Otherwise no request is made and GroupWarning
                // keeps its previous contents.
                string idClient = _accessTokenManager.ResultLogin.UserDto?.Client ?? string.Empty;

                // Use a local variable to avoid accessing UserDto multiple times
                var userDto = _accessTokenManager.ResultLogin.UserDto;
                string idEmployee = userDto?.IdEmployees.ToString() ?? string.Empty;

                // Check all required values are valid before making the API call
                if (!string.IsNullOrEmpty(idUser) &&
                    !string.IsNullOrEmpty(idClient) &&
                    !string.IsNullOrEmpty(idEmployee))
                {
                    var result = await _movimentsAppService.getWarningsByEmployee(idEmployee, idUser, idClient);

                    // Check if result is valid
                    if (result != null && result.Rows != null && result.Rows.Count > 0)
                    {
                        // Clear existing data
                        try
                        {
                            // Clearing happens only when new rows arrived, so an empty result
                            // leaves the earlier warnings in place. If the field is null, the
                            // catch assigns a new collection directly to the field, which raises
                            // no property change.
                            _groupWarning.Clear();
                        }
                        catch (Exception ex)
                        {
                            _groupWarning = new ObservableRangeCollection<WarningsNewModel>();
                        }
                        // Caps the list at the first 10 rows in the order returned; 25 rows yield
                        // 10 warnings.
                        int maxRows = Math.Min(result.Rows.Count, 10);

                        for (int i = 0; i < maxRows; i++)
                        {
                            try
                            {
                                var row = result.Rows[i];
                                // Null rows are skipped, and they still count toward the 10-row
                                // cap.
                                if (row == null) continue;

                                var warning = new WarningsNewModel
                                {
                                    IdWarnings = row["idWarnings"]?.ToString() ?? string.Empty,
                                    PublishDate = row["publishDate"]?.ToString() ?? string.Empty,
                                    Title = row["title"]?.ToString() ?? string.Empty,
                                    Description = row["description"]?.ToString() ?? string.Empty,
                                    documents = new List<DocumentsModel>()
                                };

                                // Only fetch documents if IdWarnings is not null or empty
                                if (!string.IsNullOrEmpty(warning.IdWarnings))
                                {
                                    // One extra request is made per warning, in sequence, so a
                                    // full batch means up to 10 further round trips.
                                    var documentsResult = await _movimentsAppService.getWarningsDocumentsByWarning(warning.IdWarnings, idClient);

                                    if (documentsResult != null && documentsResult.Rows != null && documentsResult.Rows.Count > 0)
                                    {
                                        List<DocumentsModel> documentsModellist = new List<DocumentsModel>();
                                        // At most 5 documents are kept per warning, taken in the
                                        // order returned.
                                        int docRows = Math.Min(documentsResult.Rows.Count, 5);

                                        for (int k = 0; k < docRows; k++)
                                        {
                                            try
                                            {
                                                var documentRow = documentsResult.Rows[k];
                                                if (documentRow == null) continue;

                                                DocumentsModel documentsModel = new DocumentsModel
                                                {
                                                    documentName = documentRow["documentName"]?.ToString() ?? string.Empty,
                                                    idWarningsDocuments = documentRow["idWarningsDocuments"]?.ToString() ?? string.Empty
                                                };

                                                documentsModellist.Add(documentsModel);
                                            }
                                            catch (Exception docEx)
                                            {
                                            }
                                        }

                                        // Replaces the empty list given at creation only when
                                        // document rows came back.
                                        warning.documents = documentsModellist;
                                    }
                                }

                                // Add warning to group collection
                                try
                                {
                                    // The warning is added even when its documents could not be
                                    // loaded, so it then appears with an empty document list.
                                    _groupWarning.Add(warning);
                                }
                                catch (Exception addEx)
                                {
                                }
                            }
                            catch (Exception rowEx)
                            {
                            }
                        }
                    }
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
        #endregion

        #region Command Properties

        /// <summary>
        /// Bound to the employee photo tap. It stays null until PageAppearingAsync creates it.
        /// </summary>
        public Command EmployeeImageTappedCommand
        {
            get
            {
                return employeeImageTappedCommand;
            }
            protected set
            {
                employeeImageTappedCommand = value;
            }
        }

        public Command ListViewItemTappedCommand
        {
            get
            {
                return listViewItemTappedCommand;
            }
            protected set
            {
                listViewItemTappedCommand = value;
            }
        }
        #endregion

        #region Command Handlers

        /// <summary>
        /// Handles list view item tap - shows device/location info
        /// </summary>
        private async void OnListViewItemTapped(object obj)
        {
            var myItem = obj as MovimentsListModel;

            // FetchDataAsync leaves both values at "0" unless both coordinates were non-zero. This
            // branch therefore picks movements with a mobile location and shows them on a map.
            if (myItem.Latitude != "0" && myItem.Longitude != "0")
            {
                await PopUpWindow.MapBox(_navigation, myItem.Latitude, myItem.Longitude, myItem.MtName);
            }
            else
            {
                // For this device name, the alert shows the user who added the movement instead of
                // the device.
                if (myItem.DeviceName == "Administrador")
                {
                    await Application.Current.MainPage.DisplayAlert(LocalTranslationHelper.Localize("Device"), LocalTranslationHelper.Localize("Username") + ": " + myItem.AddByUser, "OK");
                }
                else
                {
                    // For devices other than the fixed id checked in FetchDataAsync, DeviceName
                    // was already copied into AddByUser there.
                    await Application.Current.MainPage.DisplayAlert(LocalTranslationHelper.Localize("Device"), myItem.DeviceName, "OK");
                }
            }
        }

        /// <summary>
        /// Handles employee image tap - navigates to employee details
        /// </summary>
        public async void OnEmployeeImageTapped(object obj)
        {
            try
            {
                // The tap works only when the login's function list contains this fixed function
                // id. Without it the tap does nothing.
                if (FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b704")))
                {
                    var itemData = obj as MovimentsListModel;
                    IsBusy = true;

                    if (itemData != null)
                    {
                        // Looks the employee up in the list cached at login rather than querying
                        // the service. An IdEmployee that is not a GUID makes Guid.Parse throw,
                        // and the error is only written to the console.
                        var employee = _accessTokenManager.ResultLogin.EmployeeList.Where(x => x.IdEmployees.Equals(Guid.Parse(itemData.IdEmployee))).FirstOrDefault();
                        if (employee != null)
                        {
                            await NavigationService.SetDetailPageAsync(typeof(EmployeesDetailView), employee, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                IsBusy = false;
            }
            finally
            {
                // IsBusy is cleared here on every path, including the no-permission and no-match
                // cases.
                IsBusy = false;
            }
        }

        public Command ItemTappedCommand
        {
            get
            {
                return itemTappedCommand;
            }
            protected set
            {
                itemTappedCommand = value;
            }
        }

        /// <summary>
        /// Status code passed to getLastMoviments. It is zeroed when the page appears and
        /// afterwards comes from the filter popup.
        /// </summary>
        public int Status { get; private set; }
        #endregion

        #region Command Method

        public void OnItemTapped(object obj)
        {
            var movimentList = obj as MovimentsListModel;
            // The alert task is not awaited, so the method returns before the dialog is dismissed.
            Application.Current.MainPage.DisplayAlert("Message", "Tapped item data: " + movimentList.Date, "OK");
        }

        #endregion

        public async Task GotoEmployeeDetailsAsync(EmployeeResult employee)
        {
            // Opens the employee detail page directly for the given employee.
            await NavigationService.SetDetailPageAsync(typeof(EmployeesDetailView), employee, true);
        }

        public async Task BtnStatisticsAsync()
        {
            try
            {
                // Errors are discarded, so the chart always opens, showing fresh values, defaults
                // or the last values loaded.
                await FetchStatisticsAsync();
            }
            catch (Exception ex)
            {
            }
            await PopUpWindow.ChartBox(_navigation, Statistics, "Estatisticas");
        }

        public async Task BtnOcupationAsync()
        {
            // Shows the current Statistics without refreshing them. The values come from the last
            // statistics fetch or from the defaults set when the page appeared.
            await PopUpWindow.OcupationBox(_navigation, Statistics, "Ocupação");
        }

        public async Task BtnAlertsAsync()
        {
            try
            {
                // Errors are discarded, so the popup opens with whatever GroupWarning holds. It
                // also receives the service and the client id.
                await FetchWarningsAsync();
            }
            catch (Exception ex)
            {
            }
            await PopUpWindow.WarningsBox(_navigation, GroupWarning, _movimentsAppService, _accessTokenManager.ResultLogin.UserDto.Client);
        }

        #region Private Methods

        /// <summary>
        /// Main data fetching method - retrieves movements from API
        /// </summary>
        private async Task FetchDataAsync()
        {
            // Everything runs inside SetBusyAsync, and the outer catch swallows all errors, so a
            // failed load leaves Moviments unchanged.
            await SetBusyAsync(async () =>
            {
                try
                {
                    DateTime defaultStartDate = DateTime.Now.AddDays(-30); // last 30 days
                    DateTime defaultEndDate = DateTime.Now; // today
                    DateTime startDate = defaultStartDate;
                    DateTime endDate = defaultEndDate;
                    try
                    {
                        // Takes the shared static range. If no instance has set it yet, both
                        // values are DateTime.MinValue.
                        startDate = _startDate;
                        endDate = _endDate;
                    }
                    catch (Exception ex)
                    {
                    }


                    // No ?. on UserDto here: a missing user throws, and the catch below ends the
                    // load without touching the list.
                    string idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();

                    string idClient = _accessTokenManager.ResultLogin.UserDto?.Client ?? string.Empty;
                    idEmployee = _accessTokenManager.ResultLogin.UserDto?.IdEmployees.ToString() ?? string.Empty;
                    var response = await _movimentsAppService.getLastMoviments(0, idUser, idClient, startDate, endDate, Status, idEmployee);


                    // With no rows, the existing list is left as is. ApplyFilterMoviments clears
                    // the list before calling, so in that path it ends up empty.
                    if (response != null && response.Tables != null && response.Tables.Count > 0 && response.Tables[0].Rows.Count > 0)
                    {
                        var realHoras = new ObservableRangeCollection<MovimentsListModel>();

                        int numRows = response.Tables[0].Rows.Count;

                        for (int i = 0; i < numRows; i++)
                        {

                            try
                            {
                                var row = response.Tables[0].Rows[i];

                                if (row != null)
                                {
                                    var moviment = new MovimentsListModel();

                                    moviment.IdMoviment = row["idMoviments"]?.ToString() ?? string.Empty;
                                    // Oid and MovimentType both hold the movimentType column. Oid
                                    // is compared with the fixed type ids below.
                                    moviment.Oid = row["movimentType"]?.ToString() ?? string.Empty;
                                    moviment.FullName = row["name"]?.ToString() ?? string.Empty;
                                    moviment.Number = row["number"]?.ToString() ?? string.Empty;
                                    moviment.Department = row["depName"]?.ToString() ?? string.Empty;
                                    moviment.MtName = row["mtName"]?.ToString() ?? string.Empty;
                                    moviment.IdEmployee = row["idEmployee"]?.ToString() ?? string.Empty;
                                    // Default background colour; the exit-type check below
                                    // replaces it.
                                    moviment.BgColour = "#E9F4DB";
                                    moviment.DeviceName = row["deviceName"]?.ToString() ?? string.Empty;
                                    moviment.WorkCode = row["workCode"]?.ToString() ?? string.Empty;
                                    moviment.Justification = row["justification"]?.ToString() ?? string.Empty;
                                    moviment.AddByUser = row["addByUser"]?.ToString() ?? string.Empty;
                                    moviment.ShiftName = row["profile"]?.ToString() ?? string.Empty;
                                    moviment.MovimentType = row["movimentType"]?.ToString() ?? string.Empty;
                                    moviment.Latitude = "0";
                                    moviment.Longitude = "0";
                                    moviment.Device = row["device"]?.ToString() ?? string.Empty;



                                    try
                                    {
                                        // Missing parts fall back to today's year, month or day.
                                        // The parts are joined as year-month-day, parsed with
                                        // Convert.ToDateTime and reformatted, so month "3" and day
                                        // "7" give "07-03-" followed by the four-digit year.
                                        var year = row["year"]?.ToString() ?? DateTime.Now.Year.ToString();
                                        var month = row["month"]?.ToString() ?? DateTime.Now.Month.ToString();
                                        var day = row["day"]?.ToString() ?? DateTime.Now.Day.ToString();

                                        moviment.Date = Convert.ToDateTime(year + "-" + month + "-" + day).ToString("dd-MM-yyyy");

                                        if (row["date"] != null)
                                        {
                                            DateTime fullDate = Convert.ToDateTime(row["date"]);
                                            // The hour is not padded but the minute is, so 9:05
                                            // becomes "9:05" and 14:30 becomes "14:30".
                                            moviment.Hour = fullDate.Hour + ":" + fullDate.Minute.ToString("00.##");
                                            moviment.FullDate = fullDate;
                                        }
                                        else
                                        {
                                            moviment.Hour = "00:00";
                                            moviment.FullDate = DateTime.Now;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any date parsing failure falls back to the current date
                                        // with the hour "00:00".
                                        moviment.Date = DateTime.Now.ToString("dd-MM-yyyy");
                                        moviment.Hour = "00:00";
                                        moviment.FullDate = DateTime.Now;
                                    }

                                    moviment.MovTypeImgSrc = null;
                                    moviment.MapImgSrc = null;
                                    moviment.PhotoImage = null;
                                    moviment.IsMobile = false;
                                    moviment.IsTerminal = false;

                                    try
                                    {
                                        // Names with more than two words are shortened to first
                                        // and last: "A B C D" becomes "A D", while "A B" stays as
                                        // it is.
                                        var nameParts = moviment.FullName.Split(' ');
                                        if (nameParts.Length > 2)
                                        {
                                            moviment.FullName = nameParts[0] + " " + nameParts[nameParts.Length - 1];
                                        }
                                        var addByUserParts = moviment.AddByUser.Split(' ');
                                        if (addByUserParts.Length > 2)
                                        {
                                            moviment.AddByUser = addByUserParts[0] + " " + addByUserParts[addByUserParts.Length - 1];
                                        }
                                    }
                                    catch
                                    {
                                        // Ignore name processing errors
                                    }

                                    if (moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeExitWork || moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeExitForBreak || moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeTaskStop)
                                    {
                                        moviment.BgColour = "#F4DBDC";
                                    }

                                    // Exit-from-work, exit-for-break and task-stop movements get
                                    // the exit icon; all other types get the entry icon.
                                    if (moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeExitWork || moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeExitForBreak || moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeTaskStop)
                                    {
                                        moviment.BgColour = "#F4DBDC";
                                        try
                                        {
                                            moviment.MovTypeImgSrc = "resource://access.track.UI.Assets.Images.SVG.pagina_saida.svg";
                                        }
                                        catch (Exception ex)
                                        {
                                            moviment.MovTypeImgSrc = null;
                                        }
                                    }
                                    else
                                    {
                                        moviment.MovTypeImgSrc = "resource://access.track.UI.Assets.Images.SVG.pagina_emtrada.svg";
                                    }

                                    try
                                    {
                                        double lat = 0.0;
                                        double lng = 0.0;

                                        // A movement counts as mobile only when both coordinates
                                        // are non-zero. Otherwise it is marked as coming from a
                                        // terminal, and Latitude and Longitude stay "0", which
                                        // OnListViewItemTapped uses to choose between the map and
                                        // the device alert.
                                        if (row["latitude"] != null && row["longitude"] != null)
                                        {
                                            lat = Convert.ToDouble(row["latitude"]);
                                            lng = Convert.ToDouble(row["longitude"]);
                                        }

                                        if (lat != 0.0 && lng != 0.0)
                                        {
                                            moviment.Latitude = lat.ToString();
                                            moviment.Longitude = lng.ToString();
                                            moviment.MapImgSrc = "resource://access.track.UI.Assets.Images.SVG.icon_localizacao.svg";
                                            moviment.IsMobile = true;
                                        }
                                        else
                                        {
                                            moviment.MapImgSrc = "resource://access.track.UI.Assets.Images.SVG.icon_terminal.svg";
                                            moviment.IsTerminal = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                    try
                                    {
                                        // The photo name is read from the column at position 5,
                                        // not by name. Empty names and the two default names map
                                        // to a fixed default image. Any other name, such as
                                        // "p.jpg" for client "c1", becomes portalUrl +
                                        // "images/pictures/c1/p.jpg".
                                        moviment.PhotoName = string.IsNullOrEmpty(row[5]?.ToString()) ? "defaultMen.gif" : row[5]?.ToString();
                                        if (moviment.PhotoName.Equals("defaultMen.gif") || moviment.PhotoName.Equals("defaultWomen.gif") || string.IsNullOrEmpty(moviment.PhotoName))
                                        {
                                            moviment.PhotoUri = new Uri("http://cloud.portal.example/images/defaultMen.gif");
                                        }
                                        else
                                        {
                                            moviment.PhotoUri = new Uri(portalUrl + "images/pictures/" + idClient + "/" + moviment.PhotoName);
                                        }
                                    }
                                    catch
                                    {
                                        // A failure while building the photo URI falls back to the
                                        // same default image.
                                        try
                                        {
                                            moviment.PhotoUri = new Uri("http://cloud.portal.example/images/defaultMen.gif");
                                        }
                                        catch
                                        {
                                            // Ignore fallback image errors
                                        }
                                    }



                                    // A task code is shown on the line only when one is set and it
                                    // is not "0".
                                    moviment.ShowTaskCodeOnLine = !string.IsNullOrEmpty(moviment.WorkCode) && moviment.WorkCode != "0";

                                    // Whether duplicates are dropped here depends on how
                                    // MovimentsListModel defines equality for Contains.
                                    if (!realHoras.Contains(moviment))
                                    {
                                        realHoras.Add(moviment);
                                    }

                                    // Update icon based on theme
                                    if (ThemeService.Instance.IsDarkTheme())
                                    {
                                        moviment.NumberIcon = "resource://access.track.UI.Assets.Images.SVG.botao_numero_w.svg";
                                    }
                                    else
                                    {
                                        moviment.NumberIcon = "resource://access.track.UI.Assets.Images.SVG.botao_numero_b.svg";
                                    }
                                    // The Device value is compared case-insensitively with a fixed
                                    // device id. A match adds the "(M)" marker; any other device
                                    // puts DeviceName into AddByUser, replacing the column value.
                                    if (!string.IsNullOrEmpty(moviment.Device) &&
                                        moviment.Device.ToLowerInvariant().Equals("1b427d1e-48e0-43b4-b960-30020af78eaa".ToLowerInvariant()))
                                    {
                                        moviment.FromLetter = "(M)";
                                    }
                                    else
                                    {
                                        moviment.AddByUser = moviment.DeviceName;
                                    }
                                }
                            }
                            catch (Exception rowEx)
                            {
                            }
                        }

                        try
                        {
                            // The new list replaces the old one in a single AddRange, then the
                            // count and Title are updated to match.
                            Moviments.Clear();
                            Moviments.AddRange(realHoras, NotifyCollectionChangedAction.Add);
                            _totalUsersCount = Moviments.Count;

                            RaisePropertyChanged(() => Title);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                catch (Exception ex)
                {

                }
            });
        }
        #endregion
    }
}
