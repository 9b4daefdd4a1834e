/*
 * Drives an attendance list page. It loads movement records for the logged-in user from a service,
 * maps each data row into a display model and narrows the list by the employee and task filters
 * kept on the shared token manager. The user can then select, sort, edit, approve or ignore
 * records. PageAppearingAsync must run first: it creates the commands and the collection, fills
 * the employee picker and then calls ApplyFilterMoviments. ApplyFilterMoviments clears the list,
 * calls FetchDataAsync and filters the result. The approve, delete, edit, add, filter and clear
 * actions all end by calling it again, so selections are reset after each reload.
 */
using access.track.ApiClient;
using access.track.ApiClient.Models;
using access.track.Commands;
using access.track.Core.Threading;
using access.track.Models.Employees;
using access.track.Models.Moviments;
using access.track.Services.Storage;
using access.track.UI;
using access.track.ViewModels.Base;
using access.track.Views.Attendance;
using access.track.Views.DisplayWindows;
using access.track.Dalbevia;
using MvvmHelpers;
using NUglify.Helpers;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using access.track.Models.Warnings;
using access.track.Models.Common;
using System.IO;
using access.track.Localization;

namespace access.track.ViewModels
{
    /// <summary>
    /// The page binds to one ordered collection of movements. Several methods replace that
    /// collection instead of editing it, so the Moviments setter's change notification is what lets
    /// the page see a new order.
    /// </summary>
    public class AttendanceListViewModel : XamarinViewModel
    {
        /// <summary>
        /// Shared holder of the login data and of FilterResults. The filter settings live there
        /// rather than in this class, so they are kept between calls of PageAppearingAsync, which
        /// only creates a new FilteredResults when none is set.
        /// </summary>
        readonly IAccessTokenManager _accessTokenManager;
        private readonly IMovimentsAppService _movimentsAppService;
        private readonly IDataStorageService _dataStorageService;
        private readonly IEmployeesAppService _employeeAppService;
        private int _count;
        /// <summary>
        /// Functions of the logged-in user, copied from the login result in PageAppearingAsync. The
        /// add, edit and select handlers test it for fixed function ids, so it is null until the
        /// page has appeared.
        /// </summary>
        private List<time.track.logic.Dtos.FunctionDto> roles;

        private Command employeeImageTappedCommand;
        private Command listViewItemTappedCommand;
        private Command movimentTappedCommand;
        Models.Moviments.MovimentsListModel _selectedMoviment;
        private Models.Moviments.StatisticsModel _statistics;
        public int _topResults;

        /// <summary>
        /// Number shown in Title. It is set to the size of the list after loading or filtering, and
        /// to the count of selected rows after a selection change. Every write is followed by a
        /// Title change notification because Title is computed from it.
        /// </summary>
        private int _totalMovimentsSelected;
        private int _selectedIndexEmployeesListPicker;
        /// <summary>
        /// Base address for employee photos: the user's portal address, or a fixed default when
        /// that is empty. It is set in PageAppearingAsync before any row is mapped.
        /// </summary>
        private string portalUrl;
        private List<DocumentsModel> _documents { get; set; } = new List<DocumentsModel>();
        
        /// <summary>
        /// Becomes true only at the end of the first PageAppearingAsync. This keeps the picker
        /// selection made during the first employee load from raising a change notification.
        /// </summary>
        private bool _isInitialized = false;
        private INavigation _navigation = DependencyService.Get<INavigation>();

        private MvvmHelpers.ObservableRangeCollection<MovimentsListModel> _moviments;
        /// <summary>
        /// Guards FetchDataAsync against overlapping runs: a second call while one is in progress
        /// returns at once without loading anything. The finally block in FetchDataAsync clears it.
        /// </summary>
        private bool isFetchingData = false;
        private PhotoStorageModel photoStorage = new PhotoStorageModel();

        /// <summary>
        /// These are expression-bodied, so each read of one of these properties builds a new
        /// command object around the same method.
        /// </summary>
        public ICommand PageAppearingCommand => AsyncCommand.Create(PageAppearingAsync);
        public ICommand RefreshMovimentsCommand => HttpRequestCommand.Create(PageRefreshingAsync);
        public ICommand BtnMovimentsCommand => HttpRequestCommand.Create(FilterMoviments);
        public ICommand BtnNewCommand => HttpRequestCommand.Create(BtnNewAsync);
        public ICommand BtnApproveCommand => HttpRequestCommand.Create(BtnAproveAsync);
        public ICommand BtnDeleteCommand => HttpRequestCommand.Create(BtnDeleteAsync);
        /// <summary>
        /// Computed from _totalMovimentsSelected, which has no notification of its own. Code that
        /// changes that count must therefore raise a change for Title by hand.
        /// </summary>
        public string Title => L.LocalizeWithParantheses("ApproveMovementsAdministrator", _totalMovimentsSelected);
        EmployeesListModel _selectedEmployeesListPicker = new EmployeesListModel();
        private ObservableCollection<EmployeesListModel> _employeesListPicker =
    new MvvmHelpers.ObservableRangeCollection<EmployeesListModel>();

        #region EmployeeImageTappedCommand

        public Command EmployeeImageTappedCommand
        {
            get { return employeeImageTappedCommand; }
            protected set { employeeImageTappedCommand = value; }
        }

        #endregion EmployeeImageTappedCommand
        #region ListViewItemTappedCommand

        /// <summary>
        /// PageAppearingAsync assigns this through the backing field, so it is null until the page
        /// first appears, and the assignment raises no change notification.
        /// </summary>
        public Command ListViewItemTappedCommand
        {
            get { return listViewItemTappedCommand; }
            protected set { listViewItemTappedCommand = value; }
        }

        #endregion ListViewItemTappedCommand

        #region SelectAllMovimentsCommand
        /// <summary>
        /// Unlike the tap commands, these three setters raise a change. A binding made before
        /// PageAppearingAsync therefore picks up the command that method creates.
        /// </summary>
        public Command SelectAllMovimentsCommand
        {
            get { return selectAllMovimentsCommand; }
            protected set { selectAllMovimentsCommand = value; RaisePropertyChanged(() => SelectAllMovimentsCommand); }
        }
        #endregion SelectAllMovimentsCommand

        #region SortAllMovimentsCommand
        public Command SortAllMovimentsCommand
        {
            get { return sortAllMovimentsCommand; }
            protected set { sortAllMovimentsCommand = value; RaisePropertyChanged(() => SortAllMovimentsCommand); }
        }
        #endregion SortAllMovimentsCommand

        #region CleanFilterCommand

        public Command CleanFilterCommand
        {
            get { return cleanFilterCommand; }
            protected set { cleanFilterCommand = value; RaisePropertyChanged(() => CleanFilterCommand); }
        }

        #endregion CleanFilterCommand

        #region MovimentTappedCommand

        public Command MovimentTappedCommand
        {
            get { return movimentTappedCommand; }
            protected set { movimentTappedCommand = value; }
        }

        #endregion MovimentTappedCommand

        public int SelectedIndexEmployeesListPicker
        {
            get => _selectedIndexEmployeesListPicker;
            set
            {
                _selectedIndexEmployeesListPicker = value;
                RaisePropertyChanged(() => SelectedIndexEmployeesListPicker);
            }
        }

        /// <summary>
        /// Raises a change only after initialization, so during the first LoadEmployeeAsync the
        /// field is set silently. SelectedIndexEmployeesListPicker, which always notifies, is set
        /// right after it.
        /// </summary>
        public EmployeesListModel SelectedEmployeesListPicker
        {
            get => _selectedEmployeesListPicker;
            set
            {
                _selectedEmployeesListPicker = value;
                if (_isInitialized)
                    RaisePropertyChanged(() => SelectedEmployeesListPicker);
            }
        }

        /// <summary>
        /// The setter replaces the collection and notifies. LoadEmployeeAsync instead clears and
        /// refills the existing instance.
        /// </summary>
        public ObservableCollection<EmployeesListModel> EmployeesListPicker
        {
            get => _employeesListPicker;
            set
            {
                _employeesListPicker = value;
                RaisePropertyChanged(() => EmployeesListPicker);
            }
        }

        public Models.Moviments.StatisticsModel Statistics
        {
            get => _statistics;
            set
            {
                _statistics = value;
                RaisePropertyChanged(() => Statistics);
            }
        }

        public Models.Moviments.MovimentsListModel SelectedMoviment
        {
            get => _selectedMoviment;
            set
            {
                _selectedMoviment = value;
                RaisePropertyChanged(() => SelectedMoviment);
            }
        }

        /// <summary>
        /// FetchDataAsync and SortAllAsync replace this collection, so a reference held to an older
        /// instance keeps the older contents and order.
        /// </summary>
        public ObservableRangeCollection<MovimentsListModel> Moviments
        {
            get => _moviments;
            set
            {
                _moviments = value;
                RaisePropertyChanged(() => Moviments);
            }
        }

        /// <summary>
        /// Has no change notification; the code here only resets it to zero.
        /// </summary>
        public int TopResults
        {
            get => _topResults;
            set
            {
                _topResults = value;
            }
        }

        public bool _selectAllLabelVisible = false;
        /// <summary>
        /// SelectAllAsync and OnMovimentImageTapped set this from the selected count; it is true
        /// when at least one row is selected.
        /// </summary>
        public bool SelectAllLabelVisible
        {
            get => _selectAllLabelVisible;
            set
            {
                _selectAllLabelVisible = value;
                RaisePropertyChanged(() => SelectAllLabelVisible);
            }
        }

        // Propriedade para controlar o estado de seleção global
        bool allSelected = false;

        public int Count
        {
            get { return _count; }
            set
            {
                _count = value;
                RaisePropertyChanged(() => Count);
            }
        }


        #region ImageSource
        private Command selectAllMovimentsCommand;
        private Command sortAllMovimentsCommand;
        private Command cleanFilterCommand;
        /// <summary>
        /// Direction flag read by SortAllAsync: true means the next sort is ascending by date,
        /// false means descending. SortAllAsync flips it after sorting, and FetchDataAsync flips it
        /// before calling the sort so that a reload keeps the current direction.
        /// </summary>
        private bool desc;
        private ImageSource _sortImage;

        public ImageSource SortImage
        {
            get => _sortImage;
            set
            {
                _sortImage = value;
                RaisePropertyChanged(() => SortImage);
            }
        }
        #endregion ImageSource

        /// <summary>
        /// Only stores the services; nothing is loaded until PageAppearingAsync runs.
        /// </summary>
        public AttendanceListViewModel(IAccessTokenManager accessTokenManager,
                                                                            IMovimentsAppService movimentsAppService,
                                                                            IEmployeesAppService employeesAppService,
                                                                            IDataStorageService dataStorageService)
        {
            _accessTokenManager = accessTokenManager;
            _movimentsAppService = movimentsAppService;
            _dataStorageService = dataStorageService;
            _employeeAppService = employeesAppService;
        }

        /// <summary>
        /// Order matters here. FilterResults must exist before FetchDataAsync reads its dates and
        /// lists. Moviments must be created before ApplyFilterMoviments calls Clear on it. The
        /// employee picker is filled before the movements, so the All entry is already selected
        /// when they load. Each call resets the counters and rebuilds the commands and the list.
        /// </summary>
        public async Task PageAppearingAsync()
        {
            //Set filters
            if (_accessTokenManager.FilterResults == null)
            {
                // Created only when none is set, so filters chosen earlier are kept when the page
                // appears again.
                _accessTokenManager.FilterResults = new FilteredResults();
            }

            Count = 0;
            TopResults = 0;


            roles = _accessTokenManager.ResultLogin.FunctionDtoList;


            // Picks the undirected sort icon for the current theme; SortAllAsync shows the same
            // icon after a descending sort.
            if (Services.ThemeService.Instance.IsDarkTheme())
            {
                SortImage = "resource://access.track.UI.Assets.Images.SVG.botao_ordenar_grid_data_w.svg";
            }
            else
            {
                SortImage = "resource://access.track.UI.Assets.Images.SVG.botao_ordenar_grid_data_b.svg";
            }

            // Falls back to a fixed portal address when the user has none, so the photo addresses
            // built in CreateMovimentFromDataRow always have a base.
            portalUrl = string.IsNullOrEmpty(_accessTokenManager.ResultLogin.UserDto.PortalUrl) ? "https://portal.example/" : _accessTokenManager.ResultLogin.UserDto.PortalUrl;

            listViewItemTappedCommand = new Command(OnListViewItemTapped);
            movimentTappedCommand = new Command(OnMovimentImageTapped);
            SelectAllMovimentsCommand = new Command(SelectAllAsync);
            SortAllMovimentsCommand = new Command(SortAllAsync);
            CleanFilterCommand = new Command(CleanFilter);


            // A fresh empty collection; later loads add to it or replace it.
            Moviments = new ObservableRangeCollection<MovimentsListModel>();

            await LoadEmployeeAsync(_accessTokenManager.ResultLogin.UserDto.IdUsers.ToString());
            await ApplyFilterMoviments();

            // Set last, so SelectedEmployeesListPicker notifies only for changes made after the
            // first full load.
            _isInitialized = true;
        }

        public async Task PageRefreshingAsync()
        {
            await ApplyFilterMoviments();
        }

        /// <summary>
        /// Loads movements for the filter dates and status, appends those whose IdMoviment is not
        /// already listed, and keeps the list sorted. It runs inside SetBusyAsync and ignores calls
        /// made while a previous one is still running.
        /// </summary>
        private async Task FetchDataAsync(string idEmployee)
        {
            if (isFetchingData) return;
            isFetchingData = true;

            await SetBusyAsync(async () =>
            {
                try
                {
                    // Both dates are formatted to whole seconds and parsed back, which drops any
                    // fraction of a second before they are sent. The first argument is passed as
                    // 0, and idEmployee is passed last.
                    var result = await _movimentsAppService.getLastMoviments(0,
                                                                          _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString(),
                                                                          _accessTokenManager.ResultLogin.UserDto.Client,
                                                                          Convert.ToDateTime(_accessTokenManager.FilterResults.StartDate.ToString("yyyy-MM-dd HH:mm:ss")),
                                                                          Convert.ToDateTime(_accessTokenManager.FilterResults.EndDate.ToString("yyyy-MM-dd HH:mm:ss")),
                                                                          _accessTokenManager.FilterResults.Status,
                                                                          idEmployee);

                    // Only the first table is read. A null result or an empty table leaves the
                    // list as it was.
                    if (result != null && result.Tables[0].Rows.Count > 0)
                    {
                        var newMoviments = new List<MovimentsListModel>();
                        foreach (DataRow row in result.Tables[0].Rows)
                        {
                            var auxMov = CreateMovimentFromDataRow(row);
                            // Rows whose IdMoviment is already in the list are skipped, so a
                            // repeated id in the result adds no second row.
                            if (!Moviments.Any(m => m.IdMoviment == auxMov.IdMoviment))
                            {
                                newMoviments.Add(auxMov);
                            }

                        }
                        if (newMoviments.Any())
                        {
                            // Title is refreshed here only when something new was added. The count
                            // is the whole list, not the selected rows.
                            Moviments.AddRange(
                                        newMoviments.OrderBy(x => x.FullName)
                                        .ThenBy(x => x.WorkCode)
                                        .ThenBy(x => x.WorkCode)
                                        .ThenBy(x => x.FullDate),
                                                  NotifyCollectionChangedAction.Add);
                            _totalMovimentsSelected = Moviments.Count;
                            RaisePropertyChanged(() => Title);
                        }
                        // The whole list is then replaced by a new collection ordered by name,
                        // work code and time, which raises one Moviments change instead of one per
                        // item.
                        Moviments = new ObservableRangeCollection<MovimentsListModel>(Moviments.OrderBy(x => x.FullName)
                            .ThenBy(x => x.WorkCode)
                            .ThenBy(x => x.FullDate));
                    }
                }
                catch (Exception ex)
                {
                    // Tratar exceção inesperada 
                    Console.WriteLine($"Error fetching data: {ex.Message}");
                    // Logged and then rethrown so the caller's handling still runs; the finally
                    // block below runs in both cases.
                    throw;

                }
                finally
                {
                    // Clears the guard, unselects every row and sorts by date. desc is flipped
                    // here and flipped again by SortAllAsync, so the direction is kept. With desc
                    // false, a reload sets it true, SortAllAsync sorts ascending and sets it back
                    // to false. After a descending sort by the user, desc is true, and a reload
                    // ends descending again. SortAllAsync is async void and is not awaited.
                    isFetchingData = false;
                    desc = !desc;
                    Moviments.ForEach(action => action.IsSelected = false);
                    SortAllAsync(null);
                }
            });
        }

        /// <summary>
        /// Maps one result row into a display model. Text columns are copied with empty text as the
        /// default, the date and hour are parsed, and colours and icons are chosen from the
        /// movement type, the location, the photo and the device.
        /// </summary>
        private MovimentsListModel CreateMovimentFromDataRow(DataRow row)
        {

            var movimentsModel = new MovimentsListModel();

            // The DataRow indexer throws when the table lacks the named column, so the result must
            // contain every column named in this method.
            movimentsModel.IdMoviment = row["idMoviments"]?.ToString() ?? string.Empty;
            // Oid and MovimentType both come from the movementType column; Oid is the value the
            // type checks below compare.
            movimentsModel.Oid = row["movimentType"]?.ToString() ?? string.Empty;
            movimentsModel.FullName = row["name"]?.ToString() ?? string.Empty;
            movimentsModel.Number = row["number"]?.ToString() ?? string.Empty;
            movimentsModel.Department = row["depName"]?.ToString() ?? string.Empty;
            movimentsModel.MtName = row["mtName"]?.ToString() ?? string.Empty;
            movimentsModel.IdEmployee = row["idEmployee"]?.ToString() ?? string.Empty;
            movimentsModel.BgColour = "#E9F4DB";
            movimentsModel.DeviceName = row["deviceName"]?.ToString() ?? string.Empty;
            movimentsModel.WorkCode = row["workCode"]?.ToString() ?? string.Empty;
            movimentsModel.Justification = row["justification"]?.ToString() ?? string.Empty;
            movimentsModel.AddByUser = row["addByUser"]?.ToString() ?? string.Empty;
            movimentsModel.ShiftName = row["profile"]?.ToString() ?? string.Empty; // Mapeando a propriedade 'profile' para 'ShiftName'
            movimentsModel.MovimentType = row["movimentType"]?.ToString() ?? string.Empty; // Mapeando a propriedade 'movimentType'
            // Coordinates start as "0" and stay that way unless both parsed values below are
            // non-zero. OnListViewItemTapped treats "0" as no location.
            movimentsModel.Latitude = "0";
            movimentsModel.Longitude = "0";
            movimentsModel.Device = row["device"]?.ToString() ?? string.Empty;

            try
            {
                // The date is rebuilt from separate year, month and day columns and shown as
                // day-month-year. Any parse failure falls to the catch, which uses the current
                // date and hour 00:00.
                var year = row["year"]?.ToString() ?? DateTime.Now.Year.ToString();
                var month = row["month"]?.ToString() ?? DateTime.Now.Month.ToString();
                var day = row["day"]?.ToString() ?? DateTime.Now.Day.ToString();

                movimentsModel.Date = Convert.ToDateTime(year + "-" + month + "-" + day).ToString("dd-MM-yyyy");

                if (row["date"] != null)
                {
                    DateTime dateTime = Convert.ToDateTime(row["date"]);
                    // The hour is not padded but the minutes are: 9 hours 5 minutes gives "9:05",
                    // and 14 hours 30 minutes gives "14:30".
                    movimentsModel.Hour = dateTime.Hour.ToString() + ":" + dateTime.Minute.ToString("00.##");
                    movimentsModel.FullDate = dateTime; // Novo campo que armazena a data e hora 
                }
                else
                {
                    movimentsModel.Hour = "00:00";
                    movimentsModel.FullDate = DateTime.Now;
                }
            }
            catch (Exception)
            {
                movimentsModel.Date = DateTime.Now.ToString("dd-MM-yyyy");
                movimentsModel.Hour = "00:00";
                movimentsModel.FullDate = DateTime.Now;
            }

            // Image sources and location flags are reset here, before the type, location and photo
            // checks below set them.
            movimentsModel.MovTypeImgSrc = null;
            movimentsModel.MapImgSrc = null;
            movimentsModel.PhotoImage = null;
            movimentsModel.IsMobile = false;
            movimentsModel.IsTerminal = false;


            // The ExitWork, ExitForBreak and TaskStop types get the exit background; every other
            // type keeps the entry colour set above.
            if (movimentsModel.Oid == StaticOidsTimetrack.oidMovimentsTypeExitWork ||
                movimentsModel.Oid == StaticOidsTimetrack.oidMovimentsTypeExitForBreak ||
                movimentsModel.Oid == StaticOidsTimetrack.oidMovimentsTypeTaskStop)
            {
                movimentsModel.BgColour = "#F4DBDC";
            }

            // The same three types also get the exit icon; every other type gets the entry icon.
            if (movimentsModel.Oid == StaticOidsTimetrack.oidMovimentsTypeExitWork ||
               movimentsModel.Oid == StaticOidsTimetrack.oidMovimentsTypeExitForBreak ||
               movimentsModel.Oid == StaticOidsTimetrack.oidMovimentsTypeTaskStop)
            {
                movimentsModel.BgColour = "#F4DBDC";
                try
                {
                    movimentsModel.MovTypeImgSrc = "resource://access.track.UI.Assets.Images.SVG.pagina_saida.svg";
                }
                catch (Exception)
                {
                    movimentsModel.MovTypeImgSrc = null;
                }
            }
            else
            {
                movimentsModel.MovTypeImgSrc = "resource://access.track.UI.Assets.Images.SVG.pagina_emtrada.svg";
            }

            try
            {
                double aux_latitude = 0;
                double aux_longitude = 0;

                // Both values must parse and both must be non-zero for the row to count as mobile
                // with a map icon. For example, latitude 38.7 with longitude 0 is shown as a
                // terminal record. A parse error leaves MapImgSrc null and neither flag set.
                if (row["latitude"] != null && row["longitude"] != null)
                {
                    aux_latitude = Convert.ToDouble(row["latitude"]);
                    aux_longitude = Convert.ToDouble(row["longitude"]);
                }

                if (aux_latitude != 0 && aux_longitude != 0)
                {
                    movimentsModel.Latitude = aux_latitude.ToString();
                    movimentsModel.Longitude = aux_longitude.ToString();
                    movimentsModel.MapImgSrc = "resource://access.track.UI.Assets.Images.SVG.icon_localizacao.svg";
                    movimentsModel.IsMobile = true;
                }
                else
                {
                    movimentsModel.MapImgSrc = "resource://access.track.UI.Assets.Images.SVG.icon_terminal.svg";
                    movimentsModel.IsTerminal = true;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // The photo file name is read from column 5 by position; an empty value becomes
                // defaultMen.gif.
                movimentsModel.PhotoName = string.IsNullOrEmpty(row[5]?.ToString()) ? "defaultMen.gif" : row[5]?.ToString();
                // Both default picture names map to one fixed default image address. Any other
                // name builds portalUrl + images/pictures/ + client + / + file name.
                if (movimentsModel.PhotoName.Equals("defaultMen.gif") || movimentsModel.PhotoName.Equals("defaultWomen.gif") || string.IsNullOrEmpty(movimentsModel.PhotoName))
                {
                    movimentsModel.PhotoUri = new Uri("http://portal.example/images/defaultMen.gif");
                }
                else
                {
                    movimentsModel.PhotoUri = new Uri(portalUrl + "images/pictures/" +
                                                           _accessTokenManager.ResultLogin.UserDto.Client + "/" + movimentsModel.PhotoName);
                }
            }
            catch
            {
                // Tratar o erro 
                try
                {
                    // If the address above cannot be built, the fixed default image is used
                    // instead; if that fails too, PhotoUri is left as it was.
                    movimentsModel.PhotoUri = new Uri("http://portal.example/images/defaultMen.gif");
                }
                catch
                {
                }
            }
            // The task code shows on the row only when it is non-empty and not "0"; BtnNewAsync
            // creates new records with "0".
            movimentsModel.ShowTaskCodeOnLine = !string.IsNullOrEmpty(movimentsModel.WorkCode) && movimentsModel.WorkCode != "0";

            if (Services.ThemeService.Instance.IsDarkTheme())
            {
                movimentsModel.NumberIcon = "resource://access.track.UI.Assets.Images.SVG.botao_numero_w.svg";
            }
            else
            {
                movimentsModel.NumberIcon = "resource://access.track.UI.Assets.Images.SVG.botao_numero_b.svg";
            }

            // The comparison ignores case. A match marks the row with "(M)". Any other device,
            // including an empty one, replaces AddByUser with the device name, which
            // OnListViewItemTapped may later show.
            if (!string.IsNullOrEmpty(movimentsModel.Device) && movimentsModel.Device.ToLowerInvariant().Equals("1b427d1e-48e0-43b4-b960-30020af78eaa".ToLowerInvariant()))
            {
                movimentsModel.FromLetter = "(M)";
            }
            else
            {
                movimentsModel.AddByUser = movimentsModel.DeviceName;
            }

            return movimentsModel;
        }

        /// <summary>
        /// Keeps the first and last words: "Ana Maria Silva" gives "Ana Silva", and a single word
        /// comes back unchanged. A null name throws at Split.
        /// </summary>
        private static string FormatFullName(string fullName)
        {
            var names = fullName.Split(' ');
            return names.Length > 1 ? $"{names.First()} {names.Last()}" : fullName;
        }

        /// <summary>
        /// Rebuilds the picker list in three steps. It first adds an All entry that carries the
        /// user's IdUsers as its id, then adds one entry for each row with a non-empty name, then
        /// selects index 0. Any failure, such as a missing column or an enable value that is not
        /// boolean text, is swallowed and leaves the list partly filled.
        /// </summary>
        public async Task LoadEmployeeAsync(string idUsers)
        {
            try
            {
                // Obtém os dados do método getAllEmployeesDetailsSimple 
                var result = await _employeeAppService.getAllEmployeesDetailsSimple(idUsers, _accessTokenManager.ResultLogin.UserDto.Client);

                if (result != null)
                {
                    // Cleared in place rather than replaced, so the existing binding keeps the
                    // same collection instance.
                    EmployeesListPicker.Clear();
                    // Adiciona a opção "Todos" na lista do Picker 
                    EmployeesListPicker.Add(new EmployeesListModel
                    {
                        idEmployees = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString(),
                        name = Localization.Resources.LocalTranslation.All
                    });



                    // Preenche o EmployeesListPicker com os dados retornados 
                    foreach (DataRow row in result.Rows)
                    {

                        if (string.IsNullOrEmpty(row["name"].ToString()))
                        {
                            // Nao preenche Picker 
                        }
                        else
                        {
                            var auxEmployee = new EmployeesListModel
                            {
                                idEmployees = row["idEmployees"].ToString(),
                                name = row["name"].ToString(),
                                dateBirth = row["dateBirth"].ToString(),
                                profileName = row["profileName"].ToString(),
                                nationality = row["nationality"].ToString(),
                                address = row["address"].ToString(),
                                postalCode = row["postalCode"].ToString(),
                                city = row["city"].ToString(),
                                country = row["country"].ToString(),
                                number = row["number"].ToString(),
                                departmentName = row["department"].ToString(),
                                companyMobilePhone = row["companyMobilePhone"].ToString(),
                                companyPhone = row["companyPhone"].ToString(),
                                companyEmail = row["companyEmail"].ToString(),
                                photoName = row["photo"].ToString(),
                                enable = Convert.ToBoolean(row["enable"].ToString()),
                            };


                            EmployeesListPicker.Add(auxEmployee);
                        }
                    }

                    // Define o primeiro item da lista como selecionado 
                    SelectedEmployeesListPicker = EmployeesListPicker[0];
                    // The index and the item both point at the All entry. A null result skips all
                    // of this and keeps the previous selection.
                    SelectedIndexEmployeesListPicker = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the date, status, employee and task filter popup with the current values, stores
        /// what it returns as the new FilterResults, and reloads. Any failure shows a fixed alert,
        /// and no reload happens.
        /// </summary>
        public async Task FilterMoviments()
        {
            try
            {
                _accessTokenManager.FilterResults = await PopUpWindow.DateAndStatusFilterBox(_navigation, true,
                 _accessTokenManager.FilterResults.StartDate,
                 _accessTokenManager.FilterResults.EndDate,
                 _accessTokenManager.FilterResults.Status,
                 _accessTokenManager.FilterResults.ListEmployeesSelected,
                 _accessTokenManager.FilterResults.ListTasksSelected);

                await ApplyFilterMoviments();

            }
            catch (Exception)
            {
                await Application.Current.MainPage.DisplayAlert("Error", "Ocurreu um erro na janela de filtros.", "OK");
            }
        }

        /// <summary>
        /// Reloads from scratch and narrows the list by the employees and tasks marked in
        /// FilterResults. When both sets have entries, a row must match both. When only one set has
        /// entries, a row must match that one. When neither has entries, the filter is skipped and
        /// the full list stays.
        /// </summary>
        public async Task ApplyFilterMoviments()
        {
            try
            {
                Moviments.Clear();
                // The list is cleared first so that FetchDataAsync's duplicate check does not drop
                // rows that are already shown.
                await FetchDataAsync(_accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString());

                // Filtrar pelos funcionários e tarefas selecionados 
                var selectedEmployees = new HashSet<string>(
                    _accessTokenManager.FilterResults.ListEmployeesSelected
                        .Where(emp => emp.IsSelected)
                        .Select(emp => emp.IdEmployees.ToString()));

                var selectedTasks = new HashSet<string>(
                    _accessTokenManager.FilterResults.ListTasksSelected
                        .Where(task => task.selectedTask)
                        .Select(task => task.code));

                List<MovimentsListModel> filteredMoviments;

                // Determina se os filtros devem ser combinados ou separados
                bool filtrarPorIntersecao = selectedEmployees.Count > 0 && selectedTasks.Count > 0;
                // For example, employees {E1} with tasks {T2} keep only E1's rows with task T2.
                // Employees {E1} with no tasks keep all of E1's rows, because an empty task set
                // matches nothing in the OR test.
                if (filtrarPorIntersecao)
                {
                    filteredMoviments = Moviments
                        .Where(mov => selectedEmployees.Contains(mov.IdEmployee) && selectedTasks.Contains(mov.WorkCode))
                        .ToList();
                }
                else
                {
                    filteredMoviments = Moviments
                        .Where(mov => selectedEmployees.Contains(mov.IdEmployee) || selectedTasks.Contains(mov.WorkCode))
                        .ToList();
                }

                foreach (var mov in filteredMoviments)
                {
                    mov.IsSelected = true;
                }

                //update
                if (filteredMoviments.Any() || selectedEmployees.Any() || selectedTasks.Any())
                {
                    // The list is replaced whenever any filter was chosen, even if nothing
                    // matched, which empties it. With no filter, the unfiltered list is kept.
                    Moviments.Clear();
                    Moviments.AddRange(filteredMoviments, NotifyCollectionChangedAction.Add);
                }

                _totalMovimentsSelected = Moviments.Count;
                RaisePropertyChanged(() => Title);

                // An empty result shows a timed warning with a zero count.
                if (!Moviments.Any())
                {
                    await Utils.DisplayAlertForXSeconds(Localization.Resources.LocalTranslation.Warning, Localization.Resources.LocalTranslation.SearchResults + ": 0", "Ok", 3);
                }

                // The IsSelected marks set on filtered rows above are reset here for every row, so
                // each reload starts with nothing selected.
                Moviments.ForEach(action => action.IsSelected = false);
            }
            catch (Exception)
            {
                await Utils.DisplayAlertForXSeconds(access.track.Localization.Resources.LocalTranslation.Error, "Ocurreu um erro a processar os filtros.", "Ok", 3);
            }
        }

        /// <summary>
        /// Works only for users holding the fixed function id; other users get no feedback. A
        /// specific employee must be chosen, and the All entry is recognised by its localized name.
        /// </summary>
        public async Task BtnNewAsync()
        {
            try
            {
                if (roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b703")))
                {
                    if (SelectedEmployeesListPicker != null && SelectedEmployeesListPicker.name != Localization.Resources.LocalTranslation.All)
                    {
                        // Template for a new record: empty Oid, work code "0", the current time
                        // and coordinates "-1", filled with the picked employee's id, name and
                        // number. The edit popup then completes it.
                        var newMoviment = new Models.Moviments.MovimentsListModel
                        {
                            Oid = "00000000-0000-0000-0000-000000000000",
                            FullDate = DateTime.Now,
                            WorkCode = "0",
                            IdEmployee = SelectedEmployeesListPicker.idEmployees,
                            FullName = SelectedEmployeesListPicker.name,
                            Number = SelectedEmployeesListPicker.number,
                            Latitude = "-1",
                            Longitude = "-1"
                        };

                        var popUpPage = new AttendanceEditMovementView(newMoviment, true);
                        await PopupNavigation.Instance.PushAsync(popUpPage);
                        // Waits for the popup's result, which is not inspected; the list is
                        // reloaded whether or not anything was saved.
                        var resultFromPopUp = await popUpPage.ResultFromPopUp();
                        await ApplyFilterMoviments();
                    }
                    else
                    {
                        // Shown when no employee or the All entry is picked.
                        await Application.Current.MainPage.DisplayAlert(Localization.Resources.LocalTranslation.Warning, Localization.Resources.LocalTranslation.YouMustSelectAnEmployee, "OK");
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleException(ex, Localization.Resources.LocalTranslation.Error, Localization.Resources.LocalTranslation.Refresh);
            }
        }

        /// <summary>
        /// Sends the ids of the selected rows to be marked approved, with the current user's
        /// employee id and client; a returned count above zero means success. The list is reloaded
        /// in every case, including when nothing was selected, and the reload clears all
        /// selections.
        /// </summary>
        public async Task BtnAproveAsync()
        {
            await ExecuteUserActionAsync(async () =>
            {
                try
                {
                    var idMoviments = Moviments.Where(x => x.IsSelected).Select(x => x.IdMoviment.ToString()).ToList();
                    if (idMoviments.Any())
                    {
                        int updatedCount = await _movimentsAppService.updateMovimentApprovedAdmin(idMoviments, _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString(), true, _accessTokenManager.ResultLogin.UserDto.Client);
                        if (updatedCount > 0)
                        {
                            await Application.Current.MainPage.DisplayAlert(Localization.Resources.LocalTranslation.ApprovalCompletedApprovedM, Localization.Resources.LocalTranslation.TaskCompletedSuccessfully, "OK");
                        }
                        else
                        {
                            await Application.Current.MainPage.DisplayAlert(Localization.Resources.LocalTranslation.Error, Localization.Resources.LocalTranslation.AnErrorOccuredWhileAddingNode, "OK");
                        }
                    }
                    await ApplyFilterMoviments();
                }
                catch (Exception ex)
                {
                    await HandleException(ex, Localization.Resources.LocalTranslation.Error, Localization.Resources.LocalTranslation.Refresh);
                }
            });
        }

        /// <summary>
        /// Follows the approval flow, but sends the selected ids to be marked ignored. Nothing is
        /// removed locally; the list changes only through the reload that follows.
        /// </summary>
        public async Task BtnDeleteAsync()
        {
            await ExecuteUserActionAsync(async () =>
            {
                try
                {
                    var idMoviments = Moviments.Where(x => x.IsSelected).Select(x => x.IdMoviment.ToString()).ToList();
                    if (idMoviments.Any())
                    {
                        int ignoredCount = await _movimentsAppService.setMovimentIgnored(idMoviments, _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString(), _accessTokenManager.ResultLogin.UserDto.Client);
                        if (ignoredCount > 0)
                        {
                            await Application.Current.MainPage.DisplayAlert(Localization.Resources.LocalTranslation.DeleteSelectedMovement, Localization.Resources.LocalTranslation.TaskCompletedSuccessfully, "OK");
                        }
                        else
                        {
                            await Application.Current.MainPage.DisplayAlert(Localization.Resources.LocalTranslation.Error, Localization.Resources.LocalTranslation.AnErrorOccuredWhileAddingNode, "OK");
                        }
                    }
                    await ApplyFilterMoviments();
                }
                catch (Exception ex)
                {
                    await HandleException(ex, Localization.Resources.LocalTranslation.Error, Localization.Resources.LocalTranslation.Refresh);
                }
            });
        }

        /// <summary>
        /// Runs an action under UserDialogHelper's busy indicator and turns any exception into a
        /// console message and an alert.
        /// </summary>
        private async Task ExecuteUserActionAsync(Func<Task> action)
        {
            await UserDialogHelper.SetBusyAsync(async () =>
            {
                try
                {
                    await action();
                }
                catch (Exception ex)
                {
                    await HandleException(ex, Localization.Resources.LocalTranslation.Error, Localization.Resources.LocalTranslation.Refresh);
                }
            });
        }

        /// <summary>
        /// Writes the exception message to the console and shows an alert with the given title and
        /// message, not the exception text.
        /// </summary>
        private async Task HandleException(Exception ex, string alertTitle, string alertMessage)
        {
            Console.WriteLine($"Error: {ex.Message}");
            await Application.Current.MainPage.DisplayAlert(alertTitle, alertMessage, "OK");
        }

        /// <summary>
        /// Toggles the date direction on each call. Records on the same date order by task code,
        /// then name, then time of day.
        /// </summary>
        async void SortAllAsync(object obj)
        {
            // Because this is async void, callers such as FetchDataAsync's finally block continue
            // before the sort ends. A null or empty list returns without flipping desc or changing
            // the icon. Otherwise the list is replaced rather than reordered in place, and the
            // icon switches to the one for the new direction in the current theme.
            await UserDialogHelper.SetBusyAsync(async () =>
            {
                if (Moviments == null || Moviments.Count == 0)
                {
                    return;
                }
                if (desc)
                {
                    Moviments = new ObservableRangeCollection<MovimentsListModel>(Moviments.OrderBy(x => x.FullDate.Date)
                                                       .ThenBy(x => x.WorkCode)
                                                       .ThenBy(x => x.FullName)
                                                       .ThenBy(x => x.FullDate.TimeOfDay));
                    if (Services.ThemeService.Instance.IsDarkTheme())
                    {
                        SortImage = "resource://access.track.UI.Assets.Images.SVG.botao_ordenar_grid_data_up_w.svg";
                    }
                    else
                    {
                        SortImage = "resource://access.track.UI.Assets.Images.SVG.botao_ordenar_grid_data_up_b.svg";
                    }
                    desc = false;
                }
                else
                {
                    Moviments = new ObservableRangeCollection<MovimentsListModel>(Moviments.OrderByDescending(x => x.FullDate.Date)
                                                       .ThenBy(x => x.WorkCode)
                                                       .ThenBy(x => x.FullName)
                                                       .ThenBy(x => x.FullDate.TimeOfDay));
                    if (Services.ThemeService.Instance.IsDarkTheme())
                    {
                        SortImage = "resource://access.track.UI.Assets.Images.SVG.botao_ordenar_grid_data_w.svg";
                    }
                    else
                    {
                        SortImage = "resource://access.track.UI.Assets.Images.SVG.botao_ordenar_grid_data_b.svg";
                    }
                    desc = true;
                }
                RaisePropertyChanged(() => Moviments);
            });
        }

        //CLEAR
        async void CleanFilter(object obj)
        {
            // A fresh FilteredResults drops the dates, the status and the selected employees and
            // tasks; the reload then uses its defaults.
            _accessTokenManager.FilterResults = new FilteredResults();
            TopResults = 0;
            await PageRefreshingAsync();
        }

        //SELECT ALL
        async void SelectAllAsync(object obj)
        {
            await UserDialogHelper.SetBusyAsync(async () =>
            {
                // Every row gets the same state, the opposite of allSelected. With allSelected
                // false, all rows become selected and take the selection colour; a second call
                // deselects them and restores the exit or entry colour by type.
                foreach (var mov in Moviments)
                {
                    mov.IsSelected = !allSelected;
                    if (mov.IsSelected)
                    {
                        mov.BgColour = "#dae3dc";
                    }
                    else
                    {
                        if (mov.Oid == StaticOidsTimetrack.oidMovimentsTypeExitWork ||
                            mov.Oid == StaticOidsTimetrack.oidMovimentsTypeExitForBreak ||
                            mov.Oid == StaticOidsTimetrack.oidMovimentsTypeTaskStop)
                        {
                            mov.BgColour = "#F4DBDC";
                        }
                        else
                        {
                            mov.BgColour = "#E9F4DB";
                        }
                    }
                }
                // The flag flips after the loop, so calls alternate between select all and clear
                // all, whatever single-row taps happened in between.
                allSelected = !allSelected;
                RaisePropertyChanged(() => Moviments);
                // The count is recomputed from the rows rather than taken as all or none.
                _totalMovimentsSelected = Moviments.Count(x => x.IsSelected);
                RaisePropertyChanged(() => Title);
                SelectAllLabelVisible = _totalMovimentsSelected > 0;
            });
        }

        /// <summary>
        /// Users with the fixed edit function id get the edit popup, then a reload. Other users see
        /// a map when the row has coordinates other than "0". Otherwise they get an alert: for the
        /// device "Administrador" it names the user who added the row, and for any other device it
        /// shows the device name. Errors are only logged.
        /// </summary>
        private async void OnListViewItemTapped(object obj)
        {
            try
            {
                var selectedMoviment = obj as Models.Moviments.MovimentsListModel;

                if (selectedMoviment != null)
                {
                    if (roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b703")))
                    {//EDIT
                        var popUpPage = new AttendanceEditMovementView(selectedMoviment, true);
                        await PopupNavigation.Instance.PushAsync(popUpPage);

                        var resultFromPopUp = await popUpPage.ResultFromPopUp();
                        await ApplyFilterMoviments();
                    }
                    else
                    {
                        if (selectedMoviment.Latitude != "0" && selectedMoviment.Longitude != "0")
                        {
                            await PopUpWindow.MapBox(_navigation, selectedMoviment.Latitude, selectedMoviment.Longitude, selectedMoviment.MtName);
                        }
                        else
                        {
                            string deviceInfoMessage;
                            if (selectedMoviment.DeviceName == "Administrador") // Se o dispositivo for "Administrador"
                            {
                                deviceInfoMessage = access.track.Localization.LocalTranslationHelper.Localize("Username") + ": " + selectedMoviment.AddByUser;
                            }
                            else
                            {
                                deviceInfoMessage = access.track.Localization.LocalTranslationHelper.Localize("DeviceName") + ": " + selectedMoviment.DeviceName;
                            }

                            await Application.Current.MainPage.DisplayAlert(
                                access.track.Localization.LocalTranslationHelper.Localize("Device"),
                                deviceInfoMessage,
                                "OK");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error in OnListViewItemTapped: {ex.Message}");
            }
        }


        /// <summary>
        /// Toggles the selection of one row for users holding either of two fixed function ids. The
        /// row is looked up in the current list by IdMoviment, and that list entry is the one whose
        /// state changes.
        /// </summary>
        private async void OnMovimentImageTapped(object obj)
        {
            try
            {
                var selectedMoviment = obj as Models.Moviments.MovimentsListModel;

                if (selectedMoviment != null)
                {
                    if (roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b709"))
                        ||
                        roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b708"))
                        )
                    {//SELECT 
                        var moviment = Moviments.FirstOrDefault(x => x.IdMoviment == selectedMoviment.IdMoviment);

                        if (moviment != null)
                        {
                            // Alterna o estado de seleção para o item clicado
                            moviment.IsSelected = !moviment.IsSelected;

                            if (moviment.IsSelected)
                            {
                                // A selected row takes the selection colour. On deselection it
                                // goes back to the exit or entry colour by type, as
                                // CreateMovimentFromDataRow set it.
                                moviment.BgColour = "#dae3dc";
                            }
                            else
                            {
                                if (moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeExitWork ||
                                    moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeExitForBreak ||
                                    moviment.Oid == StaticOidsTimetrack.oidMovimentsTypeTaskStop)
                                {
                                    moviment.BgColour = "#F4DBDC";
                                }
                                else
                                {
                                    moviment.BgColour = "#E9F4DB";
                                }
                            }

                            // Atualiza a lista de movimentos e sinaliza a mudança
                            RaisePropertyChanged(() => Moviments);
                            // Title and the select label follow the number of selected rows:
                            // tapping two rows shows 2, and the label hides only when every row is
                            // deselected.
                            _totalMovimentsSelected = Moviments.Count(x => x.IsSelected);
                            RaisePropertyChanged(() => Title);
                            // Atualiza o estado do Label de seleção, ativando-o se algum item estiver selecionado
                            SelectAllLabelVisible = _totalMovimentsSelected > 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error in OnMovimentImageTapped: {ex.Message}");
            }
        }
    }
}
