/*
 * Shows a popup list of employees, lets the user pick one or many, filter by text, and hand the
 * picks back to a caller that awaits ResultFromPopUp. The data comes from one of three places: a
 * list the caller passes to the second constructor, the employee list kept on the login result
 * (when offline or when cache is requested), or the employees service, whose answer is also
 * written back to storage. _employeesAll holds every loaded employee and EmployeesListPicker holds
 * the rows on screen. Selection lives in the IsSelected flag of shared EmployeeResult objects, so
 * both collections see the same state. IsRefreshing serves as a busy flag that loads and searches
 * check before they start.
 */
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Dalbevia;
using access.track.Services;
using access.track.Services.Storage;
using Abp.Dependency;
using MvvmHelpers;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using track.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using access.track.Models.Departments;
using NUglify.Helpers;

namespace access.track.Views
{
    public partial class PopUpEmployeesPickerView : PopupPage, IXamarinView, ITransientDependency
    {

        #region Properties


        /// <summary>
        /// Gates the search and list-checkbox handlers; reloads set it false so those handlers skip
        /// while the collections are being rebuilt.
        /// </summary>
        bool _isInitialized = false;
        /// <summary>
        /// Lower-cased text of the last applied search filter.
        /// </summary>
        string selectedEmployeeText;
        string client;
        string idEmployee;
        string idUser;

        private ObservableRangeCollection<DepartmentsListModel> _departmentList = new ObservableRangeCollection<DepartmentsListModel>();
        /// <summary>
        /// Static, so every instance shares it. Each call to ResultFromPopUp replaces it, so only
        /// the most recent awaiting caller receives the save or cancel result.
        /// </summary>
        public static TaskCompletionSource<ObservableRangeCollection<EmployeeResult>> popupTask;
        string portalUrl;
        
        // Command for pull-to-refresh functionality
        private Command _refreshCommand;

        // Property to track the refresh state for pull-to-refresh
        private bool _isRefreshing;
        
        // Refresh view reference
        private RefreshView _refreshView;
        
        // Navigation command for coordinated navigation
        public ICommand PageAppearingCommand => AsyncCommand.Create(RefreshDataAsync);
        
        // Refresh data method for coordinated navigation
        private async Task RefreshDataAsync()
        {
            // Skips when a load is already running; LoadEmployees itself makes the same check.
            if (_isRefreshing)
                return;

            try
            {
                // Passing false takes the service path whenever the device is online, regardless
                // of the useCache choice made at construction.
                await LoadEmployees(false);
            }
            catch (Exception ex)
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await PopupNavigation.Instance.PushAsync(new PopUpAccessMessageView("Ocorreu um erro ao atualizar a lista! " + ex.Message, "Erro", LocalTranslationHelper.Localize("Ok"), "", false, false, false, ""), true);
                });
            }
            finally
            {
                // Reset on the main thread because the setter raises PropertyChanged, which the
                // bound UI listens to.
                await Device.InvokeOnMainThreadAsync(() => IsRefreshing = false);
            }
        }

        /// <summary>
        /// Set to the size of _employeesAll after each load. It raises no change notification.
        /// </summary>
        public int TotalEmployeesCount { get; private set; }

        private ObservableRangeCollection<EmployeeResult> _employeesListPicker = new ObservableRangeCollection<EmployeeResult>();

        /// <summary>
        /// The rows currently shown, either the whole list or a search subset. Several methods also
        /// assign it straight to employeesPicker.ItemsSource.
        /// </summary>
        public ObservableRangeCollection<EmployeeResult> EmployeesListPicker
        {
            get => _employeesListPicker;
            set
            {
                _employeesListPicker = value;
                RaisePropertyChanged("EmployeesListPicker");
            }
        }

        public ObservableRangeCollection<DepartmentsListModel> DepartmentList

        {
            get => _departmentList;
            set
            {
                _departmentList = value;
                RaisePropertyChanged("DepartmentList");
            }
        }

        // Command for pull-to-refresh functionality
        public ICommand RefreshCommand
        {
            get => _refreshCommand;
            set
            {
                // The cast means assigning any ICommand that is not a Command throws
                // InvalidCastException.
                _refreshCommand = (Command)value;
                RaisePropertyChanged("RefreshCommand");
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                // Notifies only on a real change, so repeated sets of the same value stay silent.
                if (_isRefreshing != value)
                {
                    _isRefreshing = value;
                    RaisePropertyChanged("IsRefreshing");
                }
            }
        }

        /// <summary>
        /// Raised by RaisePropertyChanged for the bindable properties of this class, which is its
        /// own BindingContext.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Resolved during field initialisation, before either constructor body runs, so the
        /// constructors can read the login from _accessTokenManager.
        /// </summary>
        private IEmployeesAppService _employeesAppService = DependencyResolver.Resolve<IEmployeesAppService>();

        private IAccessTokenManager _accessTokenManager = DependencyResolver.Resolve<IAccessTokenManager>();

        private IDataStorageService _dataStorageService = DependencyResolver.Resolve<IDataStorageService>();

        /// <summary>
        /// When true, loads read the employee list stored on the login result even if the device is
        /// online.
        /// </summary>
        bool useCache = false;


        /// <summary>
        /// Single-select mode: tapping a row clears every other selection, and the check-all box is
        /// disabled.
        /// </summary>
        bool _singleSelect = false;

        /// <summary>
        /// Holds the items the caller passed to the second constructor.
        /// </summary>
        private ObservableRangeCollection<EmployeeResult> _savedEmployeesAll = new ObservableRangeCollection<EmployeeResult>();

        private ObservableRangeCollection<EmployeeResult> _employeesAll = new ObservableRangeCollection<EmployeeResult>();

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the picker with no preset list and queues an asynchronous load from cache or
        /// service.
        /// </summary>
        public PopUpEmployeesPickerView(bool pSingleSelect = false, bool pUseCache = false)
        {
            try
            {
                InitializeComponent();
                BindingContext = this;

                if (ThemeService.Instance.IsDarkTheme())
                {
                    closeButton.Source = "resource://access.track.UI.Assets.Images.SVG.pagina_fechar_w.svg";
                }

                // Add pull-to-refresh functionality
                _refreshView = this.FindByName<RefreshView>("refreshView");
                if (_refreshView != null)
                {
                    _refreshView.Refreshing += OnRefreshing;
                }

                useCache = pUseCache;
                _singleSelect = pSingleSelect;

                // Selecting everyone would contradict single-select mode, so the check-all box is
                // disabled there.
                checkAll.IsEnabled = !_singleSelect;

                // The list starts empty. loadInitialData is queued on the main thread right after
                // this block, so the constructor returns before any data arrives.
                EmployeesListPicker = new ObservableRangeCollection<EmployeeResult>();
                // If no login is present, this dereference throws. The catch below turns that into
                // an error popup.
                client = _accessTokenManager.ResultLogin.UserDto.Client;
                idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
                // Falls back to a fixed default address when the login carries none.
                portalUrl = string.IsNullOrEmpty(_accessTokenManager.ResultLogin.UserDto.PortalUrl) ? "https://portal.example/" : _accessTokenManager.ResultLogin.UserDto.PortalUrl;

                // Use Device.BeginInvokeOnMainThread to load data asynchronously
                Device.BeginInvokeOnMainThread(async () => await loadInitialData());
            }
            catch (Exception ex)
            {
                // The error popup is queued on the main thread because the page is still being
                // constructed.
                Device.BeginInvokeOnMainThread(async () => await PopupNavigation.Instance.PushAsync(new PopUpAccessMessageView("Ocorreu um erro! " + ex.Message, "Erro 303", LocalTranslationHelper.Localize("Ok"), "", false, false, false, ""), true));
            }
        }

        /// <summary>
        /// Builds the picker from a list the caller already holds, without calling the service. The
        /// spinner shows until the queued main-thread callback binds the list.
        /// </summary>
        public PopUpEmployeesPickerView(ObservableRangeCollection<EmployeeResult> savedEmployeesList, bool pSingleSelect = false, bool pUseCache = false)
        {

            try
            {
                InitializeComponent();
                BindingContext = this;

                if (ThemeService.Instance.IsDarkTheme())
                {
                    closeButton.Source = "resource://access.track.UI.Assets.Images.SVG.pagina_fechar_w.svg";
                }

                // Add pull-to-refresh functionality
                _refreshView = this.FindByName<RefreshView>("refreshView");
                if (_refreshView != null)
                {
                    _refreshView.Refreshing += OnRefreshing;
                    // Turned off again inside the queued callback below, or in the catch if setup
                    // fails.
                    _refreshView.IsRefreshing = true;
                }

                useCache = pUseCache;
                _singleSelect = pSingleSelect;

                checkAll.IsEnabled = !_singleSelect;

                client = _accessTokenManager.ResultLogin.UserDto.Client;
                idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
                // idUser is filled only by this constructor.
                idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();

                _employeesAll = new ObservableRangeCollection<EmployeeResult>();
                _savedEmployeesAll = new ObservableRangeCollection<EmployeeResult>();
                EmployeesListPicker = new ObservableRangeCollection<EmployeeResult>();

                if (savedEmployeesList != null && savedEmployeesList.Any())
                {

                    // _employeesAll receives the same EmployeeResult objects as the caller's list,
                    // so selection changes made in the popup are visible through the caller's
                    // references.
                    savedEmployeesList.CopyItemsTo(_savedEmployeesAll);

                    _employeesAll.AddRange(savedEmployeesList);

                    // Removes duplicates by IdEmployees, keeping the first occurrence, then puts
                    // selected rows first. The sort is stable. Example: [A(id 1, unselected), B(id
                    // 2, selected), A2(id 1, selected)] becomes [B, A]. _employeesAll still keeps
                    // all three.
                    EmployeesListPicker.AddRange(_employeesAll.GroupBy(p => p.IdEmployees).Select(g => g.First()).Select(g => g).OrderByDescending(x => x.IsSelected).ToList());

                }

                // A lone employee is selected automatically, so a list of one always starts
                // picked.
                if (EmployeesListPicker.Count == 1)
                {
                    var selectedEmployee = EmployeesListPicker.FirstOrDefault();

                    if (selectedEmployee != null)
                    {
                        selectedEmployee.IsSelected = true;
                        // Marks the matching entry in the full list too. Usually this is the same
                        // object, but duplicates by id can be distinct objects.
                        _employeesAll.FirstOrDefault(x => x.IdEmployees.Equals(selectedEmployee.IdEmployees)).IsSelected = true;

                        EmployeesListPicker.Where(y => y.IdEmployees != selectedEmployee.IdEmployees).ForEach(x => x.IsSelected = false);
                    }
                }

                // The data is already in memory, so search and check handlers are enabled at once,
                // unlike the first constructor, which waits for loadInitialData.
                _isInitialized = true;

                Device.BeginInvokeOnMainThread(() =>
                {
                    // The picker is bound directly, not only through the EmployeesListPicker
                    // binding.
                    employeesPicker.ItemsSource = EmployeesListPicker;

                    // Stop the refresh indicator after data is loaded
                    if (_refreshView != null)
                    {
                        _refreshView.IsRefreshing = false;
                    }
                });
            }
            catch (Exception ex)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Stop the refresh indicator on error
                    if (_refreshView != null)
                    {
                        _refreshView.IsRefreshing = false;
                    }

                    await PopupNavigation.Instance.PushAsync(new PopUpAccessMessageView("Ocorreu um erro! " + ex.Message, "Erro 303", LocalTranslationHelper.Localize("Ok"), "", false, false, false, ""), true);
                });
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Creates a fresh completion source and waits until saveButton_Clicked or
        /// cancelButton_Clicked completes it. It must be called before the user can press save or
        /// cancel, since those handlers complete this source. Any fault yields an empty collection.
        /// </summary>
        public async Task<ObservableRangeCollection<EmployeeResult>> ResultFromPopUp()
        {
            try
            {
                popupTask = new TaskCompletionSource<ObservableRangeCollection<EmployeeResult>>();

                return await popupTask.Task;
            }
            catch
            {
                return await Task.FromResult(new ObservableRangeCollection<EmployeeResult>());
            }
        }



        /// <summary>
        /// Runs the first load for the first constructor using the useCache field, then enables the
        /// handlers that depend on _isInitialized.
        /// </summary>
        private async Task loadInitialData()
        {
            try
            {
                // Show the refresh indicator during the initial loading
                if (_refreshView != null)
                {
                    // This is the RefreshView's own spinner. It is separate from the IsRefreshing
                    // property that LoadEmployees uses as its busy flag.
                    _refreshView.IsRefreshing = true;
                }

                // Replacing the collection is safe for display because EmployeesToListSource
                // copies its items into EmployeesListPicker rather than binding to it.
                _employeesAll = new ObservableRangeCollection<EmployeeResult>();

                await LoadEmployees(useCache);

                _isInitialized = true;
            }
            catch (Exception ex)
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await PopupNavigation.Instance.PushAsync(new PopUpAccessMessageView($"Erro ao carregar dados iniciais: {ex.Message}", "Erro", LocalTranslationHelper.Localize("Ok"), "", false, false, false, ""), true);
                });
            }
            finally
            {
                // Stop the refresh indicator when done
                if (_refreshView != null)
                {
                    _refreshView.IsRefreshing = false;
                }
            }
        }

        /// <summary>
        /// The parameter shadows the useCache field, so each caller chooses the source explicitly.
        /// </summary>
        private async Task LoadEmployees(bool useCache)
        {
            // Returns silently while busy, so a load requested during another load or an
            // unfinished search does nothing.
            if (IsRefreshing)
                return;

            try
            {
                await Device.InvokeOnMainThreadAsync(() => IsRefreshing = true);

                _employeesAll = _employeesAll ?? new ObservableRangeCollection<EmployeeResult>();
                // The list is cleared before fetching, so a failed or empty fetch leaves the
                // picker empty.
                _employeesAll.Clear();

                NetworkAccess current = Connectivity.NetworkAccess;

                // Offline, or with cache requested, the stored login list is used. If the login
                // holds no list, the picker stays empty.
                if (current != NetworkAccess.Internet || useCache)
                {
                    // Use cached data
                    if (_accessTokenManager.ResultLogin?.EmployeeList != null)
                    {
                        _employeesAll.AddRange(_accessTokenManager.ResultLogin.EmployeeList);
                    }
                }
                else
                {
                    // Use API data
                    var result = await _employeesAppService.GetEmployeeResult(_accessTokenManager.ResultLogin.UserDto.Client, _accessTokenManager.ResultLogin.UserDto.IdUsers);

                    // A null or empty answer leaves _employeesAll empty and the stored login
                    // untouched.
                    if (result != null && result.Any())
                    {
                        _employeesAll.AddRange(result);

                        // Update storage with latest data
                        _accessTokenManager.ResultLogin.EmployeeList = result;

                       // Persists the whole login result with the new employee list, so later
                       // offline or cached loads see this data.
                       await _dataStorageService.StoreResultLoginAsync(_accessTokenManager.ResultLogin);
                    }
                }

                TotalEmployeesCount = _employeesAll.Count;
                
                // Rebuilds the visible list on the main thread because the bound collection raises
                // UI change events.
                await Device.InvokeOnMainThreadAsync(() => EmployeesToListSource());
            }
            catch (Exception ex)
            {
                await Device.InvokeOnMainThreadAsync(async () =>
                {
                    await PopupNavigation.Instance.PushAsync(new PopUpAccessMessageView($"Erro ao carregar lista de funcionários: {ex.Message}", "Erro", LocalTranslationHelper.Localize("Ok"), "", false, false, false, ""), true);
                });
            }
            finally
            {
                await Device.InvokeOnMainThreadAsync(() => IsRefreshing = false);
            }
        }

        /// <summary>
        /// Rebuilds the visible rows from the full list, dropping any search filter. It reuses the
        /// same EmployeesListPicker instance, clearing it and then re-adding items.
        /// </summary>
        private void EmployeesToListSource()
        {
            try
            {
                if (EmployeesListPicker == null)
                {
                    EmployeesListPicker = new ObservableRangeCollection<EmployeeResult>();
                }

                EmployeesListPicker.Clear();

                if (_employeesAll != null && _employeesAll.Any())
                {
                    EmployeesListPicker.AddRange(_employeesAll);
                }

                // Move UI updates to the main thread
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Reassigning ItemsSource makes the list view pick up the rebuilt collection.
                    employeesPicker.ItemsSource = EmployeesListPicker;
                });
            }
            catch (Exception ex)
            {
                Device.BeginInvokeOnMainThread(async () =>
                    await PopupNavigation.Instance.PushAsync(new PopUpAccessMessageView($"Erro ao atualizar lista: {ex.Message}", "Erro", LocalTranslationHelper.Localize("Ok"), "", false, false, false, ""), true));
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Each row is a Frame whose BindingContext is its EmployeeResult. Toggling selection
        /// depends on _singleSelect.
        /// </summary>
        private void OnEmployeeTapped(object sender, EventArgs e)
        {
            try
            {
                Frame frame = (Frame)sender;
                var selectedEmployee = (EmployeeResult)frame.BindingContext;
                
                if (selectedEmployee == null) return;
                
                // Single-select: tapping an unselected row selects it and clears all others in
                // both lists. Tapping the selected row clears it only when more than one employee
                // is loaded. Example: with A, B and C and B selected, tapping A leaves only A
                // selected. With just A loaded, tapping A keeps it selected.
                if (_singleSelect)
                {
                    if (!selectedEmployee.IsSelected)
                    {
                        selectedEmployee.IsSelected = true;
                        _employeesAll.FirstOrDefault(x => x.IdEmployees.Equals(selectedEmployee.IdEmployees)).IsSelected = true;

                        EmployeesListPicker.Where(y => y.IdEmployees != selectedEmployee.IdEmployees).ForEach(x => x.IsSelected = false);
                        _employeesAll.Where(y => y.IdEmployees != selectedEmployee.IdEmployees).ForEach(x => x.IsSelected = false);
                    }
                    else if (_employeesAll.Count > 1)
                    {
                        selectedEmployee.IsSelected = false;
                        _employeesAll.FirstOrDefault(x => x.IdEmployees.Equals(selectedEmployee.IdEmployees)).IsSelected = false;
                        EmployeesListPicker.Where(y => y.IdEmployees != selectedEmployee.IdEmployees).ForEach(x => x.IsSelected = false);
                        _employeesAll.Where(y => y.IdEmployees != selectedEmployee.IdEmployees).ForEach(x => x.IsSelected = false);
                    }
                }
                else
                {
                    // Multi-select: flips only the tapped employee. The extra lookups set the same
                    // flag on the matching entries of both collections.
                    if (!selectedEmployee.IsSelected)
                    {
                        selectedEmployee.IsSelected = true;
                        _employeesAll.FirstOrDefault(x => x.IdEmployees.Equals(selectedEmployee.IdEmployees)).IsSelected = true;
                        EmployeesListPicker.FirstOrDefault(x => x.IdEmployees.Equals(selectedEmployee.IdEmployees)).IsSelected = true;
                    }
                    else
                    {
                        selectedEmployee.IsSelected = false;
                        _employeesAll.FirstOrDefault(x => x.IdEmployees.Equals(selectedEmployee.IdEmployees)).IsSelected = false;
                        EmployeesListPicker.FirstOrDefault(x => x.IdEmployees.Equals(selectedEmployee.IdEmployees)).IsSelected = false;
                    }
                }
            }
            catch (Exception)
            {
                // On any failure the busy flag is reset so later loads and searches are not
                // blocked.
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Filters the visible rows as the search text changes, using IsRefreshing as a guard
        /// against overlapping work.
        /// </summary>
        private void searchEmployee_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Ignored before the first load finishes and while any load or search is running.
                if (!IsRefreshing && _isInitialized)
                {
                    IsRefreshing = true;

                    // Null text restores the full list.
                    if (e.NewTextValue == null)
                    {
                        EmployeesToListSource();
                    }
                    else if (!e.NewTextValue.Equals(e.OldTextValue))
                    {
                        EmployeesListPicker.Clear();

                        // Matching is case-insensitive on name, on the number as text, and on
                        // department name. Example: typing "12" shows an employee numbered 1234
                        // and anyone whose name contains "12".
                        selectedEmployeeText = searchBar.Text?.ToLower() ?? "";

                        EmployeesListPicker.AddRange(_employeesAll.Where(x =>
                            x.Name?.ToLower().Contains(selectedEmployeeText.ToLower()) == true ||
                            x.Number.ToString().Contains(selectedEmployeeText.ToLower()) ||
                            x.DepartmentName?.ToString().Contains(selectedEmployeeText.ToLower()) == true).ToList());
                        IsRefreshing = false;
                    }
                }
            }
            catch (Exception)
            {
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Pull-to-refresh on the list view. It reloads only when the device is online; offline it
        /// just stops the spinners.
        /// </summary>
        private async void refreshListView(object sender, EventArgs e)
        {
            try
            {
                NetworkAccess current = Connectivity.NetworkAccess;

                if (current == NetworkAccess.Internet)
                {
                    // Disables search and checkbox handlers and unticks check-all while the lists
                    // are emptied and refilled.
                    _isInitialized = false;
                    checkAll.IsChecked = false;

                    _employeesAll.Clear();
                    EmployeesListPicker.Clear();

                    // Uses the useCache field, so a picker created with useCache true reloads the
                    // stored list even when online.
                    await LoadEmployees(useCache);

                    _isInitialized = true;
                }
            }
            finally
            {
                // Runs in every case, so the handlers and spinners are reset even if the load
                // throws.
                _isInitialized = true;
                IsRefreshing = false;
                // This stops the list view's own refresh indicator, which is separate from the
                // RefreshView and IsRefreshing.
                employeesPicker.IsRefreshing = false;
            }
        }

        /// <summary>
        /// Clears the selection. Online, it reloads the list, and service data arrives as new
        /// objects with fresh flags. Offline, it only unsets the flags.
        /// </summary>
        private async void cleanButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                _isInitialized = false;
                checkAll.IsChecked = false;

                NetworkAccess current = Connectivity.NetworkAccess;

                if (current == NetworkAccess.Internet)
                {
                    _employeesAll.Clear();
                    EmployeesListPicker.Clear();
                    await LoadEmployees(useCache);
                }
                else
                {
                    // Offline, only the rows currently shown lose their selection; entries hidden
                    // by a search filter keep theirs.
                    foreach (var employee in _employeesListPicker)
                    {
                        _employeesListPicker.ToList().ForEach(c => c.IsSelected = false);
                    }
                }

                _isInitialized = true;
            }
            catch (Exception)
            {

            }
            finally
            {
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Hands back the whole loaded list, selected or not, so the caller reads IsSelected to
        /// find the picks.
        /// </summary>
        private async void saveButton_Clicked(object sender, EventArgs e)
        {
            // TrySetResult does not throw if the task was already completed, for example by a
            // second tap.
            popupTask.TrySetResult(_employeesAll);

            await PopupNavigation.Instance.PopAsync(true);
        }

        private async void cancelButton_Clicked(object sender, EventArgs e)
        {
            // Null signals cancel. It differs from the empty collection ResultFromPopUp returns on
            // a fault.
            popupTask.TrySetResult(null);

            await PopupNavigation.Instance.PopAsync(true);
        }

        /// <summary>
        /// With no search text, ticking selects every employee and redisplays the full list, and
        /// unticking clears every flag. With search text, only the filtered rows on screen change.
        /// </summary>
        private void checkAll_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(searchBar.Text))
                {
                    if ((sender as CheckBox).IsChecked)
                    {
                        _employeesListPicker.Clear();
                        _employeesAll.ToList().ForEach(c => c.IsSelected = true);
                        // Adds all items as one Add notification instead of one per item.
                        _employeesListPicker.AddRange(_employeesAll, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
                    }
                    else
                    {
                        _employeesAll.ToList().ForEach(c => c.IsSelected = false);
                        _employeesListPicker.ToList().ForEach(c => c.IsSelected = false);
                    }

                }
                else
                {
                    if ((sender as CheckBox).IsChecked)
                    {
                        _employeesListPicker.ToList().ForEach(c => c.IsSelected = true);
                    }
                    else
                    {
                        foreach (var employee in _employeesListPicker)
                        {
                            _employeesListPicker.ToList().ForEach(c => c.IsSelected = false);
                        }
                    }
                }
            }
            catch (Exception)
            {
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// When initialized, loads the list if it is empty, then redisplays the full list,
        /// discarding any search filter.
        /// </summary>
        private async void checkEmployees_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            try
            {
                if (_isInitialized)
                {
                    if (_employeesAll == null || _employeesAll.Count == 0)
                    {
                        await LoadEmployees(useCache);
                    }

                    if (_employeesAll != null && _employeesAll.Count > 0)
                    {
                        EmployeesListPicker.Clear();
                        EmployeesToListSource();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Copies the row checkbox state into its bound employee. It touches no other row, so the
        /// single-select clearing done in OnEmployeeTapped does not run here.
        /// </summary>
        private void checkEmployee_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            try
            {
                if ((sender as CheckBox).IsChecked)
                {
                    ((EmployeeResult)(sender as CheckBox).BindingContext).IsSelected = true;
                }
                else
                {
                    ((EmployeeResult)(sender as CheckBox).BindingContext).IsSelected = false;
                }
            }
            catch (Exception)
            {
                IsRefreshing = false;
            }
        }

        // Handles the refresh from pull-to-refresh
        private async void OnRefreshing(object sender, EventArgs e)
        {
            try
            {
                // Returns when a load is already running, but the finally block below still stops
                // the spinner.
                if (_isRefreshing)
                    return;

                // Reload data
                await LoadEmployees(false);
            }
            catch (Exception ex)
            {
                await PopupNavigation.Instance.PushAsync(new PopUpAccessMessageView("Ocorreu um erro ao atualizar a lista! " + ex.Message, "Erro", LocalTranslationHelper.Localize("Ok"), "", false, false, false, ""), true);
            }
            finally
            {
                // Clears the backing field directly, without a change notification. LoadEmployees
                // already reset the flag through the property in its own finally block.
                _isRefreshing = false;

                // Stop the refresh indicator
                if (_refreshView != null)
                {
                    _refreshView.IsRefreshing = false;
                }
            }
        }

        #endregion
    }
}
