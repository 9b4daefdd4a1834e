/*
 * Backs a page that lists absences. On its first appearance it loads the absence reasons, then the
 * absences for a date range (the current month by default). Each DataTable row becomes a list
 * model with display strings, colours, a photo and an employee number. Tapping an entry's image
 * toggles its selection; approve and delete send the selected entries to the absences service and
 * then refetch through FilterMovimentsCommand. Tapping an entry or the new button opens an upload
 * popup, and closing it also refetches. Several actions depend on fixed function ids in the login
 * result's function list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using access.track.ApiClient;
using access.track.Authorization.Users.Profile;
using access.track.Authorization.Users;
using access.track.Commands;
using access.track.Common;
using access.track.Core.Threading;
using access.track.Extensions;
using access.track.Localization;
using access.track.Dalbevia;
using access.track.Models.Absences;
using access.track.Models.Common;
using access.track.Models.Warnings;
using access.track.ViewModels.Base;
using access.track.Views;
using access.track.Views.DisplayWindows;
using Acr.UserDialogs;
using MvvmHelpers;
using track.Models;
using access.track.Services.Storage;

namespace access.track.ViewModels
{
    /// <summary>
    /// Holds the loaded absences, reasons and date range for one page, reading user, client and
    /// permissions from the access token manager's login result.
    /// </summary>
    public class AbsencesViewModel : XamarinViewModel
    {
        #region Dependencies

        private readonly IUserAppService _userAppService;
        private readonly IProfileAppService _profileService;
        private readonly IMovimentsAppService _movimentsAppService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IAbsencesAppService _absencesAppService;
        private readonly IDataStorageService _dataStorageService;
        private readonly IEmployeesAppService _employeesAppService;
        private readonly ProxyFileUploadControllerService _proxyFileUploadControllerService;

        #endregion
        #region Properties

        /// <summary>
        /// Taken from the login result; it is passed to the reasons lookup and the absences query.
        /// </summary>
        private string _idUser;
        private string _idEmployee;
        /// <summary>
        /// Read from the login result on every access, so permission checks always see the current
        /// function list rather than a copy.
        /// </summary>
        public List<time.track.logic.Dtos.FunctionDto> FunctionDtoList => _accessTokenManager.ResultLogin.FunctionDtoList;
        /// <summary>
        /// Holds the tapped absence that SelectedAbsence exposes, despite its name.
        /// </summary>
        private AbsencesListModel _selectedUser;
        private bool _onlyIsData;
        /// <summary>
        /// Drives Title. It holds the raw row count after a fetch, or the visible count after a
        /// search.
        /// </summary>
        private int _totalAbsCount;

        #endregion
        #region Current Input

        /// <summary>
        /// Set after the first load in PageAppearingAsync. It stops later appearances from
        /// reloading and lets RefreshAbscencesAsync run.
        /// </summary>
        private bool _isInitialized = false;

        #endregion

        #region Collection Properties

        private ObservableRangeCollection<AbsencesListModel> _absences;
        private ObservableRangeCollection<ReasonsListModel> _reasons;

        #endregion

        #region Input Properties

        /// <summary>
        /// Copied from the login result; when true, btnApproveSelectedTapped refuses to approve.
        /// </summary>
        public bool OnlyIsData
        {
            get { return _onlyIsData; }
            set
            {
                _onlyIsData = value;
                RaisePropertyChanged(() => OnlyIsData);
            }
        }

        private bool _approveOrDelete;
        /// <summary>
        /// Set once in InitializeViewModel when the function list holds either of the two ids also
        /// checked by OnAbsenceImageTapped.
        /// </summary>
        public bool ApproveOrDelete
        {
            get { return _approveOrDelete; }
            set
            {
                _approveOrDelete = value;
                RaisePropertyChanged(() => ApproveOrDelete);
            }
        }

        public string Client { get; private set; }

        /// <summary>
        /// Static, so every instance shares one range; each constructor still resets it to the
        /// current month through InitializeDates.
        /// </summary>
        private static DateTime _startDate;
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
            }
        }

        private static DateTime _endDate;
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
            }
        }

        private string _portalUrl;

        /// <summary>
        /// Cleared on every page appearance and set by OnItemTapped before the edit popup opens.
        /// </summary>
        public AbsencesListModel SelectedAbsence
        {
            get { return _selectedUser; }
            set
            {
                _selectedUser = value;
                RaisePropertyChanged(() => SelectedAbsence);
            }
        }

        /// <summary>
        /// Computed from _totalAbsCount, so it changes only when the code raises a property change
        /// for Title after updating the count.
        /// </summary>
        public string Title
        {
            get { return L.LocalizeWithParantheses("Absences", _totalAbsCount); }
        }

        public ObservableRangeCollection<AbsencesListModel> Absences { get; private set; }
        public ObservableRangeCollection<ReasonsListModel> Reasons => _reasons;

        private readonly List<DocumentsModel> _documents;
        public List<DocumentsModel> Documents => _documents;

        private readonly ObservableRangeCollection<WarningsNewModel> _groupWarning;
        public ObservableRangeCollection<WarningsNewModel> GroupWarning => _groupWarning;

        #endregion

        #region Command Properties

        /// <summary>
        /// Expression-bodied, so each read of these properties creates a new command object;
        /// btnApproveSelectedTapped and btnDeleteSelectedTapped cast the fresh instance to
        /// AsyncCommand to await it.
        /// </summary>
        public ICommand RefreshUsersCommand => HttpRequestCommand.Create(RefreshAbscencesAsync);

        public ICommand PageAppearingCommand => AsyncCommand.Create(PageAppearingAsync);

        public ICommand FilterMovimentsCommand => HttpRequestCommand.Create(FilterUsersAsync);

        public ICommand AddOrUpdateApprovalsCommand => HttpRequestCommand.Create(AddOrUpdateApprovals);

        public ICommand DeleteAbsencesCommand => HttpRequestCommand.Create(DeleteAbsences);

        #endregion

        #region Command's

        private Command _itemTappedCommand;
        public Command ItemTappedCommand
        {
            get { return _itemTappedCommand; }
            protected set { _itemTappedCommand = value; }
        }

        private Command _btnNewCommand;

        public Command BtnNewCommand
        {
            get { return _btnNewCommand; }
            protected set { _btnNewCommand = value; }
        }
        private Command _btnConsultCommand;
        public Command BtnConsultCommand
        {
            get { return _btnConsultCommand; }
            protected set { _btnConsultCommand = value; }
        }
        private Command _btnApproveCommand;
        public Command BtnApproveCommand
        {
            get { return _btnApproveCommand; }
            protected set { _btnApproveCommand = value; }
        }

        private Command _btnDeleteCommand;
        public Command BtnDeleteCommand
        {
            get { return _btnDeleteCommand; }
            protected set { _btnDeleteCommand = value; }
        }
        private Command _absenceImageTappedCommand;
        public Command AbsenceImageTappedCommand
        {
            get { return _absenceImageTappedCommand; }
            protected set { _absenceImageTappedCommand = value; }
        }

        #endregion

        /// <summary>
        /// Each dependency is required and a null one throws ArgumentNullException before any state
        /// is read.
        /// </summary>
        public AbsencesViewModel(
            IUserAppService userAppService,
            IProfileAppService profileService,
            IAccessTokenManager accessTokenManager,
            IAbsencesAppService absencesAppService,
            IDataStorageService dataStorageService,
            IEmployeesAppService employeesAppService,
            ProxyFileUploadControllerService proxyFileUploadControllerService)
        {
            _userAppService = userAppService ?? throw new ArgumentNullException(nameof(userAppService));
            _profileService = profileService ?? throw new ArgumentNullException(nameof(profileService));
            _accessTokenManager = accessTokenManager ?? throw new ArgumentNullException(nameof(accessTokenManager));
            _absencesAppService = absencesAppService ?? throw new ArgumentNullException(nameof(absencesAppService));
            _dataStorageService = dataStorageService ?? throw new ArgumentNullException(nameof(dataStorageService));
            _employeesAppService = employeesAppService ?? throw new ArgumentNullException(nameof(employeesAppService));
            _proxyFileUploadControllerService = proxyFileUploadControllerService ?? throw new ArgumentNullException(nameof(proxyFileUploadControllerService));

            InitializeViewModel();
        }

        /// <summary>
        /// Dereferences ResultLogin.UserDto directly, so the login must be complete before the view
        /// model is built. The commands, collections, dates and input are set up in that order.
        /// </summary>
        private void InitializeViewModel()
        {
            _idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();
            _idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
            Client = _accessTokenManager.ResultLogin.UserDto.Client ?? string.Empty;
            // An empty or null portal URL from the login falls back to a fixed default.
            _portalUrl = string.IsNullOrEmpty(_accessTokenManager.ResultLogin.UserDto.PortalUrl)
                ? "https://portal.example/"
                : _accessTokenManager.ResultLogin.UserDto.PortalUrl;

            // Either function id is enough to enable the approve-or-delete state.
            ApproveOrDelete = FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b709")) || 
                              FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b708"));

            InitializeCommands();
            InitializeCollections();
            InitializeDates();
            InitializeInput();
        }

        private void InitializeCommands()
        {
            _absenceImageTappedCommand = new Command(OnAbsenceImageTapped);
            _itemTappedCommand = new Command(OnItemTapped);
            _btnNewCommand = new Command(btnNewTapped);
            _btnConsultCommand = new Command(btnConsultTapped);
            _btnApproveCommand = new Command(btnApproveSelectedTapped);
            _btnDeleteCommand = new Command(btnDeleteSelectedTapped);
        }

        private void InitializeCollections()
        {
            Absences = new ObservableRangeCollection<AbsencesListModel>();
            _reasons = new ObservableRangeCollection<ReasonsListModel>();
        }

        /// <summary>
        /// Sets a whole-month range from day 1 to the month's last day, both at midnight. For a
        /// 30-day month this gives day 1 and day 30 at 00:00, so the end day's time of day is not
        /// included in the values themselves.
        /// </summary>
        private void InitializeDates()
        {
            var currentTime = DateTime.Now;
            StartDate = new DateTime(currentTime.Year, currentTime.Month, 1);
            EndDate = new DateTime(currentTime.Year, currentTime.Month, DateTime.DaysInMonth(currentTime.Year, currentTime.Month));
        }

        private void InitializeInput()
        {
            OnlyIsData = _accessTokenManager.ResultLogin.UserDto.OnlyIsData;
        }

        #region Methods

        /// <summary>
        /// Chooses the full reason list or the user's own reasons by the login flag. It fills
        /// _reasons, which btnNewTapped and OnItemTapped require to be non-empty.
        /// </summary>
        public async Task LoadReasons()
        {
            try
            {
                DataTable reasonsData;

                if (_accessTokenManager.ResultLogin.UserDto.AllReasonsAvailable)
                    reasonsData = await _absencesAppService.GetAllReasons(Client);
                else
                    reasonsData = await _absencesAppService.GetUsersReasons(Client, _idUser);

                // The list is cleared only when rows arrive, so an empty or null result keeps any
                // reasons already loaded.
                if (reasonsData?.Rows.Count > 0)
                {
                    _reasons.Clear();
                    foreach (DataRow row in reasonsData.Rows)
                    {
                        _reasons.Add(new ReasonsListModel
                        {
                            idReasons = row["idReasons"].ToString(),
                            description = row["description"].ToString(),
                            name = row["name"].ToString(),
                            code = row["code"].ToString(),
                            backColor = row["backColor"].ToString(),
                            textColor = row["textColor"].ToString()
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorLoadingReasons"));
            }
        }

        /// <summary>
        /// Runs on every appearance but loads only once. LoadReasons and FetchAbsencesAsync catch
        /// their own errors, so the flag is set even if a load failed, and only RefreshUsersCommand
        /// or a filter reloads afterwards.
        /// </summary>
        private async Task PageAppearingAsync()
        {
            try
            {
                SelectedAbsence = null;

                if (!_isInitialized)
                {
                    // Reasons load first so that the edit and new actions have them once the list
                    // is visible.
                    await LoadReasons();
                    await FetchAbsencesAsync();
                    _isInitialized = true;
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorLoadingPage"));
            }
        }

        /// <summary>
        /// Runs when the upload popup closes and after approve or delete, and reloads the whole
        /// list for the current date range.
        /// </summary>
        private async Task FilterUsersAsync()
        {
            try
            {
                Absences.Clear();
                await FetchAbsencesAsync();
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorFilteringUsers"));
            }
        }

        /// <summary>
        /// Sends only entries that are selected and not yet approved, so the approved field sent is
        /// always false. The automatic-approval flag comes from the login. Stored start and end
        /// strings are converted back with the current culture, matching how CreateAbsenceFromRow
        /// wrote them.
        /// </summary>
        private async Task AddOrUpdateApprovals()
        {
            try
            {
                var absencesList = Absences
                    .Where(item => item.isSelected && !item.approved)
                    .Select(item => new AbsencesModel
                    {
                        idAbsences = item.idAbsences,
                        idEmployees = item.idEmployee,
                        idReasons = item.idReasons,
                        automaticApproval = _accessTokenManager.ResultLogin.UserDto.AutomaticApproval,
                        approved = item.approved,
                        startDate = Convert.ToDateTime(item.startDate),
                        endDate = Convert.ToDateTime(item.endDate)
                    })
                    .ToList();

                // With no qualifying selection the service is not called and a toast asks for a
                // selection.
                if (absencesList.Any())
                {
                    await _absencesAppService.AddOrUpdateApprovals(
                        _accessTokenManager.ResultLogin.UserDto.Client,
                        absencesList,
                        _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString());
                }
                else
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("YouMustSelectAtLeastOneEmployee"));
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorUpdatingApprovals"));
            }
        }

        /// <summary>
        /// Unlike approval, deletion takes every selected entry whether or not it is approved.
        /// </summary>
        private async Task DeleteAbsences()
        {
            try
            {
                var absencesList = Absences
                    .Where(item => item.isSelected)
                    .Select(item => new AbsencesModel
                    {
                        idAbsences = item.idAbsences,
                        idEmployees = item.idEmployee,
                        idReasons = item.idReasons,
                        automaticApproval = _accessTokenManager.ResultLogin.UserDto.AutomaticApproval,
                        approved = item.approved,
                        startDate = Convert.ToDateTime(item.startDate),
                        endDate = Convert.ToDateTime(item.endDate)
                    })
                    .ToList();

                if (absencesList.Any())
                {
                    await _absencesAppService.DelAbsences(
                        _accessTokenManager.ResultLogin.UserDto.Client,
                        absencesList,
                        _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString());
                }
                else
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("YouMustSelectAtLeastOneEmployee"));
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorDeletingAbsences"));
            }
        }

        /// <summary>
        /// Does nothing until the first load has finished.
        /// </summary>
        private async Task RefreshAbscencesAsync()
        {
            try
            {
                if (_isInitialized)
                {
                    Absences.Clear();
                    await FetchAbsencesAsync();
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorRefreshingAbsences"));
            }
        }

        /// <summary>
        /// Clears the list, queries the service for the current StartDate to EndDate range, and
        /// maps each row, skipping rows that fail to map. IsBusy is reset in finally, so it also
        /// clears after an error.
        /// </summary>
        private async Task FetchAbsencesAsync()
        {
            try
            {
                IsBusy = true;
                Absences.Clear();

                var result = await _absencesAppService.GetAllAbsencesWDetailsDates(
                    StartDate, EndDate, _idUser, 0, Client);

                if (result?.Rows.Count > 0)
                {
                    foreach (DataRow row in result.Rows)
                    {
                        var absence = CreateAbsenceFromRow(row);
                        if (absence != null)
                        {
                            Absences.Add(absence);
                        }
                    }

                    // Uses the table's row count, so rows dropped by CreateAbsenceFromRow still
                    // count toward the title. With no rows, the count and title keep their
                    // previous values.
                    _totalAbsCount = result.Rows.Count;
                    RaisePropertyChanged(() => Title);
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorFetchingAbsences"));
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Builds a list model from one row, then adds the photo, the status look and the employee
        /// number. Any exception along the way, such as a missing column, an unparsable date, an
        /// empty approved value or a non-GUID employee id, returns null, and the caller skips that
        /// row.
        /// </summary>
        private AbsencesListModel CreateAbsenceFromRow(DataRow row)
        {
            try
            {
                // startDateToShow is a fixed dd-MM-yyyy display string, for example the fifth day
                // of the third month shows as 05-03 followed by the year. startDate and endDate
                // use the current culture's default format, which the approve and delete paths
                // parse back.
                var absence = new AbsencesListModel
                {
                    idAbsences = row["idAbsences"].ToString(),
                    idEmployee = row["idEmployee"].ToString(),
                    startDateToShow = Convert.ToDateTime(row["startDate"].ToString()).ToString("dd-MM-yyyy"),
                    startDate = Convert.ToDateTime(row["startDate"]).ToString(),
                    endDate = Convert.ToDateTime(row["endDate"]).ToString(),
                    numberDays = row["numberDays"].ToString(),
                    nameReason = row["nameReason"].ToString(),
                    nameEmployee = row["nameEmployee"].ToString().GetFirstAndLastName(),
                    idReasons = row["idReasons"].ToString(),
                    comments = row["comments"].ToString(),
                    justify = row["justify"].ToString(),
                    department = row["department"].ToString(),
                    approved = Convert.ToBoolean(row["approved"].ToString()),
                    hours = row["hours"] + " " + LocalTranslationHelper.Localize("Hours"),
                    minutes = row["minutes"] + " " + LocalTranslationHelper.Localize("Minutes"),
                    BgColour = "#E9F4DB",
                    photoName = string.IsNullOrEmpty(row["photoName"].ToString()) ? "defaultMen.gif" : row["photoName"].ToString()
                };

                SetAbsenceImage(absence);
                SetAbsenceStatus(absence);
                SetEmployeeNumber(absence);
                return absence;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up the employee in the login's employee list by GUID. An exception here propagates
        /// to CreateAbsenceFromRow, which drops the row.
        /// </summary>
        private void SetEmployeeNumber(AbsencesListModel result)
        {
            result.number = _accessTokenManager.ResultLogin.EmployeeList
                .Where(x => x.IdEmployees.Equals(Guid.Parse(result.idEmployee)))
                .FirstOrDefault().Number
                .ToString();
        }

        /// <summary>
        /// PhotoUri is the matching employee's URI, or null when none matches. Only an exception,
        /// such as a bad GUID, switches to the fixed default image.
        /// </summary>
        private void SetAbsenceImage(AbsencesListModel absence)
        {
            try
            {
                absence.PhotoUri = _accessTokenManager.ResultLogin.EmployeeList
                    .Where(emp => emp.IdEmployees == Guid.Parse(absence.idEmployee))
                    .Select(emp => emp.PhotoUri)
                    .FirstOrDefault();

            }
            catch
            {
                absence.PhotoUri = new Uri(@"http://portal.example/images/defaultMen.gif");
            }
        }

        /// <summary>
        /// Approved entries keep the approved background set in CreateAbsenceFromRow and the
        /// activated icon. Unapproved ones get the other background and the deactivated icon.
        /// ToggleAbsenceSelection restores these same values, so the two must be changed together.
        /// </summary>
        private void SetAbsenceStatus(AbsencesListModel absence)
        {
            absence.ImgSrc = "resource://access.track.UI.Assets.Images.SVG.botao_ativado_b.svg";
            if (!absence.approved)
            {
                absence.BgColour = "#F4DBDC";
                absence.ImgSrc = "resource://access.track.UI.Assets.Images.SVG.botao_desativado_b.svg";
            }
        }

        /// <summary>
        /// A non-empty filter waits PageDefaults.SearchDelayMilliseconds before searching, while an
        /// empty one searches at once.
        /// </summary>
        private async Task SearchWithDelayAsync(string filterText)
        {
            if (!string.IsNullOrEmpty(filterText)) await Task.Delay(PageDefaults.SearchDelayMilliseconds);
            await SearchUsersAsync(filterText);
        }

        /// <summary>
        /// Replaces Absences with its own filtered subset, so successive searches only narrow the
        /// list; entries come back only through a refetch. The title count then reflects the
        /// visible entries.
        /// </summary>
        private async Task SearchUsersAsync(string filterText)
        {
            try
            {
                var filteredAbsences = Absences
                    .Where(mov => Utils.Like(mov.nameEmployee, filterText))
                    .ToList();

                Absences.ReplaceRange(filteredAbsences);
                
                // Update total count based on filtered results
                _totalAbsCount = Absences.Count;
                RaisePropertyChanged(() => Title);
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorSearchingUsers"));
            }
        }

        /// <summary>
        /// Ignores null or non-AbsencesListModel arguments and callers without either of the two
        /// function ids. Otherwise it finds the entry by idAbsences and toggles its selection.
        /// </summary>
        public void OnAbsenceImageTapped(object obj)
        {
            try
            {
                if (obj == null) return;

                var itemData = obj as AbsencesListModel;
                if (itemData == null) return;

                if (!FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b709")) &&
                    !FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b708")))
                {
                    return;
                }

                var alertAbsence = Absences.FirstOrDefault(x => x.idAbsences == itemData.idAbsences);

                if (alertAbsence != null)
                {
                    ToggleAbsenceSelection(alertAbsence);
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Selecting sets the selected colour and approve icon. Deselecting restores the approved
        /// or unapproved look from SetAbsenceStatus. The isSelected flag is what
        /// AddOrUpdateApprovals and DeleteAbsences read.
        /// </summary>
        private void ToggleAbsenceSelection(AbsencesListModel absence)
        {
            if (!absence.isSelected)
            {
                absence.BgColour = "#dae3dc";
                absence.isSelected = true;
                absence.ImgSrc = "resource://access.track.UI.Assets.Images.SVG.botao_aprovar.svg";
            }
            else
            {
                absence.isSelected = false;
                absence.BgColour = absence.approved ? "#E9F4DB" : "#F4DBDC";
                absence.ImgSrc = absence.approved
                    ? "resource://access.track.UI.Assets.Images.SVG.botao_ativado_b.svg"
                    : "resource://access.track.UI.Assets.Images.SVG.botao_desativado_b.svg";
            }
        }

        /// <summary>
        /// Opens the upload popup for the tapped entry only when reasons are loaded and the
        /// function list holds the edit function id; otherwise a toast explains that editing is not
        /// allowed.
        /// </summary>
        public async void OnItemTapped(object obj)
        {
            try
            {
                if (obj == null) return;

                var itemData = obj as AbsencesListModel;
                if (itemData == null) return;

                SelectedAbsence = itemData;

                if (_reasons == null || _reasons.Count == 0 ||
                    !FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b707")))
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("CannotEditAbsences"));
                    return;
                }

                AbsencesAddFilesView popUpPage = new AbsencesAddFilesView(_proxyFileUploadControllerService,
                    _reasons, SelectedAbsence);
                // Closing the popup triggers a full refetch, so any changes made there appear in
                // the list.
                popUpPage.Disappearing += (s, e) => FilterMovimentsCommand.Execute(null);
                await PopupNavigation.Instance.PushAsync(popUpPage, true);
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Needs loaded reasons, then opens the same popup without an existing absence so that a
        /// new one can be created.
        /// </summary>
        public async void btnNewTapped(Object obj)
        {
            try
            {
                if (_reasons == null || _reasons.Count == 0)
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("CannotAddAbsences"));
                    return;
                }

                AbsencesAddFilesView popUpPage = new AbsencesAddFilesView(_proxyFileUploadControllerService, _reasons);
                popUpPage.Disappearing += (s, e) => FilterMovimentsCommand.Execute(null);
                await PopupNavigation.Instance.PushAsync(popUpPage, true);
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
                UserDialogs.Instance.HideLoading();
            }
        }
        /// <summary>
        /// Takes the first two dates from the filter box as start and end in the order given and
        /// ignores any extra dates. Fewer than two dates, or a null result, leaves the range
        /// unchanged.
        /// </summary>
        private async void btnConsultTapped(Object obj)
        {
            try
            {
                IEnumerable<DateTime> dateTimes = await PopUpWindow.DateFilterBox();
                if (dateTimes != null && dateTimes.Count() >= 2)
                {
                    EndDate = dateTimes.Skip(1).First();
                    StartDate = dateTimes.First();
                    await FetchAbsencesAsync();
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
            }
        }

        /// <summary>
        /// Blocked when OnlyIsData is set. The emptiness check covers the whole list; the selection
        /// check happens inside AddOrUpdateApprovals. After the approval call finishes, the list is
        /// refetched.
        /// </summary>
        private async void btnApproveSelectedTapped(Object obj)
        {
            try
            {
                if (!OnlyIsData)
                {
                    if (Absences == null || !Absences.Any())
                    {
                        UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("YouMustSelectAtLeastOneEmployee"));
                        return;
                    }

                    await ((AsyncCommand)AddOrUpdateApprovalsCommand).ExecuteAsync();
                    FilterMovimentsCommand.Execute(null);
                }
                else
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("CannotApproveAbsences"));
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
                UserDialogs.Instance.HideLoading();
            }
        }


        /// <summary>
        /// Deletion requires one specific function id, which is one of the two accepted by
        /// ApproveOrDelete. A denied request shows a literal message instead of a localized key.
        /// </summary>
        private async void btnDeleteSelectedTapped(Object obj)
        {
            try
            {
                if (FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b708")))
                {
                    if (Absences == null || !Absences.Any())
                    {
                        UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("YouMustSelectAtLeastOneEmployee"));
                        return;
                    }

                    // Awaits the delete before refetching, so the reload reflects the removal.
                    await ((AsyncCommand)DeleteAbsencesCommand).ExecuteAsync();
                    FilterMovimentsCommand.Execute(null);
                }
                else
                {
                    UserDialogs.Instance.Toast("Não pode eleminar ausencias!");
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorProcessingRequest"));
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Makes the employee details view the detail page and passes the employee as its
        /// navigation parameter.
        /// </summary>
        public async Task GotoEmployeeDetailsAsync(EmployeeResult employee)
        {
            await NavigationService.SetDetailPageAsync(typeof(EmployeesDetailView), employee, true);
        }

        #endregion
    }
}
