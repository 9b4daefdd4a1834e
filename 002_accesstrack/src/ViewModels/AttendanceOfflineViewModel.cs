/*
 * Records attendance movements while the device is offline. On the first page appearance it starts
 * NFC listening, reads the GPS position, sets the employee label and loads the task pickers from
 * local storage. Each movement command sets MovimentType and then calls SendMovimentAsync. That
 * method builds an AddMovementMobileRequest flagged Offline and stores it locally through
 * Utils.StoreMovimentAsync. The employees for a movement come from _employeesIdList, which is
 * filled by the picker popup or by NFC badge reads and cleared after each stored movement.
 * BackOnlineCommand leaves this page by reinitializing navigation once the internet and the API
 * are reachable.
 */
using access.track.ApiClient;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Dalbevia;
using access.track.Models.Common;
using access.track.Models.Employees;
using access.track.Services;
using access.track.Services.Account;
using access.track.Services.Navigation;
using access.track.Services.Storage;
using access.track.ViewModels.Base;
using access.track.Views;
using Acr.UserDialogs;
using MvvmHelpers;
using NUglify.Helpers;
using Plugin.NFC;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using time.track.logic.Dtos;
using time.track.utils.Models;
using track.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace access.track.ViewModels
{
    /// <summary>
    /// Almost every setting comes from _accessTokenManager.ResultLogin, the login result cached on
    /// the device: user, employees, functions and the employee parameters that decide what offline
    /// marking may do.
    /// </summary>
    public class AttendanceOfflineViewModel : XamarinViewModel
    {
        
        #region Properties and Variables
        /// <summary>
        /// Holds the login's function list; the constructor uses it only to decide MultipleVisible.
        /// </summary>
        public List<FunctionDto> roles;
        private readonly IMovimentsAppService _movimentsAppService;
        private readonly IApplicationContext _applicationContext;
        private readonly IAccountService _accountService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IDataStorageService _dataStorageService;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Set only after all four initialization steps finish. If one throws, the flag stays false
        /// and the next page appearance runs the whole sequence again.
        /// </summary>
        private bool isInitialized;
        private string _title;
        private ObservableRangeCollection<EmployeeResult> _employees = new ObservableRangeCollection<EmployeeResult>();

        private bool _nfcIsEnabled;
        public bool NfcIsDisabled => !NfcIsEnabled;
        /// <summary>
        /// Makes the NFC handler ignore a tag event that arrives while an earlier one is still
        /// being handled; it is reset in that handler's finally block.
        /// </summary>
        private bool isReadingNFC;
        /// <summary>
        /// Stops a second BackOnline call from starting its transition while one is already
        /// running.
        /// </summary>
        private bool isChangingState = false;

        /// <summary>
        /// The setter raises both notifications so that views bound to NfcIsDisabled refresh
        /// together with NfcIsEnabled.
        /// </summary>
        public bool NfcIsEnabled
        {
            get => _nfcIsEnabled;
            set
            {
                _nfcIsEnabled = value;
                OnPropertyChanged(nameof(NfcIsEnabled));
                OnPropertyChanged(nameof(NfcIsDisabled));
            }
        }

        /// <summary>
        /// These are expression-bodied properties, so each get creates a new AsyncCommand wrapping
        /// the same method.
        /// </summary>
        public ICommand SendMovimentInWorkCommand => AsyncCommand.Create(SetMovimentInWorkAsync);
        public ICommand SendMovimentInPauseCommand => AsyncCommand.Create(SetMovimentInPauseAsync);
        public ICommand SendMovimentOutWorkCommand => AsyncCommand.Create(SetMovimentOutWorkAsync);
        public ICommand SendMovimentOutPauseCommand => AsyncCommand.Create(SetMovimentOutPauseAsync);
        public ICommand BackOnlineCommand => AsyncCommand.Create(BackOnline);
        public ICommand selectEmployeesCommand => AsyncCommand.Create(employeesPickerBtn_Clicked);
        public ICommand SendMovimentOutTaskCommand => AsyncCommand.Create(SetMovimentOutTaskAsync);
        public ICommand SendMovimentEntryTaskCommand => AsyncCommand.Create(SetMovimentEntryTaskAsync);
        public ICommand PageAppearingCommand => AsyncCommand.Create(PageAppearingAsync);

        private string title = LocalTranslationHelper.Localize("AddedMoviment");
        private string MovTypeText = LocalTranslationHelper.Localize("SavedMovimentOffline");
        public string Title { get => _title; set { _title = value; RaisePropertyChanged(() => Title); } }
        private string _offlineText;
        public string OfflineText { get { return _offlineText; } set { _offlineText = value; RaisePropertyChanged(() => OfflineText); } }
        /// <summary>
        /// These parameter properties read ResultLogin on every get, so they always show the
        /// current login object's values.
        /// </summary>
        public bool NotAllowRemoveSendPosition => !_accessTokenManager.ResultLogin.EmployeeParametersDto.NotAllowRemoveSendPosition;
        public bool NeedToSendDetails => _accessTokenManager.ResultLogin.EmployeeParametersDto.NeedToSendDetails;
        public string Obs { get => _obs; set { _obs = value; RaisePropertyChanged(() => Obs); } }
        public string DescriptionA { get => _descriptionA; set { _descriptionA = value; RaisePropertyChanged(() => DescriptionA); } }
        public string DescriptionB { get => _descriptionB; set { _descriptionB = value; RaisePropertyChanged(() => DescriptionB); } }
        public string DescriptionC { get => _descriptionC; set { _descriptionC = value; RaisePropertyChanged(() => DescriptionC); } }
        public string DescriptionD { get => _descriptionD; set { _descriptionD = value; RaisePropertyChanged(() => DescriptionD); } }
        public string DescriptionE { get => _descriptionE; set { _descriptionE = value; RaisePropertyChanged(() => DescriptionE); } }
        public string Latitude { get => _latitude; set { _latitude = value; RaisePropertyChanged(() => Latitude); } }
        public string Longitude { get => _longitude; set { _longitude = value; RaisePropertyChanged(() => Longitude); } }
        public Guid MovimentType { get => _movimentType; set { _movimentType = value; RaisePropertyChanged(() => MovimentType); } }
        public string Workcode { get => _workCode; set { _workCode = value; RaisePropertyChanged(() => Workcode); } }
        public ObservableRangeCollection<TaskManagementModel> TasksFather { get => _tasksFather; set { _tasksFather = value; RaisePropertyChanged(() => TasksFather); } }
        public ObservableRangeCollection<TaskManagementModel> TasksChild { get => _tasksChild; set { _tasksChild = value; RaisePropertyChanged(() => TasksChild); } }
        public TaskManagementModel SelectedTaskFather { get => _selectedTaskFather; set { _selectedTaskFather = value; RaisePropertyChanged(() => SelectedTaskFather); } }
        public TaskManagementModel SelectedTaskChild { get => _selectedTaskChild; set { _selectedTaskChild = value; RaisePropertyChanged(() => SelectedTaskChild); } }
        public bool btnSelectedEmployeesSensitive { get => _btnSelectedEmployeesSensitive; set { _btnSelectedEmployeesSensitive = value; RaisePropertyChanged(() => btnSelectedEmployeesSensitive); } }
        public ObservableRangeCollection<EmployeeResult> EmployeesListPicker { get => _employeesListPicker; set { _employeesListPicker = value; RaisePropertyChanged(() => EmployeesListPicker); } }
        public Color labelSelectEmployeesColor { get => _labelSelectEmployeesColor; set { _labelSelectEmployeesColor = value; RaisePropertyChanged(() => labelSelectEmployeesColor); } }
        public string labelSelectEmployees { get => _labelSelectEmployees; set { _labelSelectEmployees = value; RaisePropertyChanged(() => labelSelectEmployees); } }
        public bool MultipleVisible { get => _multipleVisible; set { _multipleVisible = value; RaisePropertyChanged(() => MultipleVisible); } }
        public bool ShowTaskBarChild { get => _showTaskBarChild; set { _showTaskBarChild = value; RaisePropertyChanged(() => ShowTaskBarChild); } }
        public bool MandatoryChooseTask => _accessTokenManager.ResultLogin.EmployeeParametersDto.MandatoryChooseTask;
        public bool SendDriveStatus => _accessTokenManager.ResultLogin.EmployeeParametersDto.SendDriveStatus;

        /// <summary>
        /// SendMovimentAsync reads _latitude and _longitude directly. The Latitude and Longitude
        /// properties write to the same fields.
        /// </summary>
        public string _obs, _descriptionA, _descriptionB, _descriptionC, _descriptionD, _descriptionE, _latitude, _longitude;
        private Guid _movimentType;
        public string _workCode;
        /// <summary>
        /// Code "0" is the value that SendMovimentAsync and LoadTaskComboBoxAsync treat as "no real
        /// task chosen".
        /// </summary>
        private TaskManagementModel _selectedTaskFather = new TaskManagementModel { codeName = LocalTranslation.Tasks, code = "0" };
        private TaskManagementModel _selectedTaskChild = new TaskManagementModel();
        private ObservableRangeCollection<TaskManagementModel> _tasksFather = new ObservableRangeCollection<TaskManagementModel>();
        private ObservableRangeCollection<TaskManagementModel> _tasksChild = new ObservableRangeCollection<TaskManagementModel>();
        private bool _btnSelectedEmployeesSensitive = true;
        /// <summary>
        /// Ids of the employees the next movement is recorded for. When it is empty,
        /// SendMovimentAsync falls back to the logged-in employee alone.
        /// </summary>
        private List<Guid> _employeesIdList = new List<Guid>();
        private ObservableRangeCollection<EmployeeResult> _employeesListPicker = new ObservableRangeCollection<EmployeeResult>();
        private Color _labelSelectEmployeesColor;
        private string _labelSelectEmployees;
        public bool _showTaskBarChild = false;
        private bool _multipleVisible;
        private List<MovimentsModel> _storedMoviments;
        #endregion

        #region Construtor
        public AttendanceOfflineViewModel(IMovimentsAppService movimentsAppService, IApplicationContext applicationContext,
                     IAccountService accountService, IAccessTokenManager accessTokenManager, IDataStorageService dataStorageService,
                     INavigationService navigationService)
        {
            _movimentsAppService = movimentsAppService;
            _applicationContext = applicationContext;
            _accountService = accountService;
            _accessTokenManager = accessTokenManager;
            _dataStorageService = dataStorageService;
            _navigationService = navigationService;

            // When no usable login is cached, the alert is not awaited, so ExitApplication is
            // called as soon as the alert is shown.
            if (_accessTokenManager.ResultLogin == null || _accessTokenManager.ResultLogin.UserDto == null || (_accessTokenManager.ResultLogin.UserDto.IdUsers == Guid.Empty))
            {
                UserDialogs.Instance.AlertAsync(LocalTranslationHelper.Localize("NeedInternetToLoginWarning"), " ", "Ok");
                App.ExitApplication();
            }

            labelSelectEmployees = string.Format(LocalTranslationHelper.Localize("SelectEmployee"));
            roles = _accessTokenManager.ResultLogin.FunctionDtoList;
            // The check is true only when the login's function list contains this one fixed
            // function id.
            MultipleVisible = roles.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b701"));
            _title = $"{LocalTranslationHelper.Localize("Attendance")} Offline: {_accessTokenManager.ResultLogin.UserDto.Username}";
            var tabTitle = LocalTranslationHelper.Localize("Attendance");

            // This message only depends on AllowOfflineMovements. SendMovimentAsync checks the
            // same flag again before storing anything.
            if (!_accessTokenManager.ResultLogin.EmployeeParametersDto.AllowOfflineMovements)
            {
                OfflineText = LocalTranslation.CanNotMakeOfflineMarking;
            }
            else
            {
                OfflineText = LocalTranslation.DoYouHaventInternetConnection;
            }

            // White is only the starting color. UpdateEmployeesLabel and the picker flow later
            // replace it with green or red.
            labelSelectEmployeesColor = (Color)Xamarin.Forms.Application.Current.Resources["WhiteColor"];
        }
        #endregion

        #region Methods

        public async Task BackOnlineAsync()
        {
            await BackOnline();
        }
        /// <summary>
        /// The order matters. InitializeNFCAsync is the only step that fills EmployeesListPicker
        /// from the login, so it must run before UpdateEmployeesLabel. When NFC is unsupported,
        /// unavailable or disabled, the list stays empty and the label turns red.
        /// </summary>
        private async Task PageAppearingAsync()
        {
            if (!isInitialized)
            {
                await SetBusyAsync(async () =>
                {
                    try
                    {
                        await InitializeNFCAsync();
                        await InitializeLocationAsync();
                        UpdateEmployeesLabel();
                        await LoadTaskComboBoxAsync();
                        isInitialized = true;
                    }
                    catch (Exception ex)
                    {
                        // Failures are only written to the console, and isInitialized stays false
                        // so the next appearance retries.
                        Console.WriteLine(ex.Message);
                    }
                });
            }
        }

        /// <summary>
        /// Returns early in three cases: no NFC support, NFC unavailable, or NFC disabled. Only
        /// when NFC is enabled does it load the employee list, start listening and attach the tag
        /// handler.
        /// </summary>
        private async Task InitializeNFCAsync()
        {
            if (!CrossNFC.IsSupported) return;

            if (!CrossNFC.Current.IsAvailable)
            {
                await Utils.DisplayAlertForXSeconds("NFC", "O NFC não está dísponível", "Ok", 3);
                return;
            }

            NfcIsEnabled = CrossNFC.Current.IsEnabled;
            if (!NfcIsEnabled)
            {
                await Utils.DisplayAlertForXSeconds("NFC", "NFC está desabilitado", "Ok", 3);
                return;
            }
            EmployeesListPicker.AddRange(_accessTokenManager.ResultLogin.EmployeeList);
            
            CrossNFC.Current.StartListening();
            CrossNFC.Current.OnMessageReceived += Current_OnMessageReceived;
        }

        /// <summary>
        /// If location services are off, the user is told and both coordinates are left unchanged.
        /// They are null until a first successful read.
        /// </summary>
        private async Task InitializeLocationAsync()
        {
            try
            {
                if (!DependencyService.Get<IDeviceOrientationService>().IsLocationServiceEnabled())
                {
                    await UserDialogs.Instance.AlertAsync("Serviço de localização desativado.", "Aviso", "Ok");
                    return;
                }

                var tokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(30));
                var location = await Utils.GetCurrentLocationAsync();
                // Commas are replaced so the coordinates always use a dot as decimal separator,
                // whatever the culture; for example "38,7223" becomes "38.7223".
                Latitude = location.Latitude.ToString().Replace(",", ".");
                Longitude = location.Longitude.ToString().Replace(",", ".");
            }
            catch (Exception)
            {
                // Any failure, including one thrown by Utils.GetCurrentLocationAsync, only shows a
                // three-second alert, and the coordinates keep their previous values.
                await Utils.DisplayAlertForXSeconds("Erro", "Não foi possível obter a localização.", "Ok", 3);
            }
        }

        /// <summary>
        /// With a non-empty list the label is green and shows the number of selected employees,
        /// even when that number is zero (for example "…: 0"). With an empty or null list the label
        /// is red and has no count.
        /// </summary>
        private void UpdateEmployeesLabel()
        {
            if (EmployeesListPicker != null && EmployeesListPicker.Count > 0)
            {
                labelSelectEmployees = $"{LocalTranslationHelper.Localize("SelectEmployee")}: {EmployeesListPicker.Count(x => x.IsSelected)}";
                labelSelectEmployeesColor = (Color)Xamarin.Forms.Application.Current.Resources["TaskManagementGreen"];
            }
            else
            {
                labelSelectEmployees = LocalTranslationHelper.Localize("SelectEmployee");
                labelSelectEmployeesColor = (Color)Xamarin.Forms.Application.Current.Resources["TaskManagementRed"];
            }
        }

        /// <summary>
        /// This is an async void event handler, so it catches every exception itself and shows it
        /// as an alert rather than letting it escape.
        /// </summary>
        private async void Current_OnMessageReceived(ITagInfo tagInfo)
        {
            if (isReadingNFC) return;

            try
            {
                isReadingNFC = true;
                
                if (tagInfo == null)
                {
                    await Utils.DisplayAlertForXSeconds("NFC", "Dados não encontrados", "Ok", 3);
                    return;
                }

                var serialNumber = NFCUtils.ByteArrayToHexString(tagInfo.Identifier, ":");
                string title = !string.IsNullOrWhiteSpace(serialNumber) ? $"Tag [{serialNumber}]" : "Tag Info";
                if (!tagInfo.IsSupported)
                {
                    await Utils.DisplayAlertForXSeconds("NFC", "Tag sem suporte", "Ok", 3);
                }
                else if (tagInfo.IsEmpty)
                {
                    await Utils.DisplayAlertForXSeconds("NFC", "Tag vazia", "Ok", 3);                    
                }
                else
                {
                    // Only the first NDEF record is used. Its Message text is taken as the
                    // employee number to look up.
                    var record = tagInfo.Records[0];
                    await GetEmployeeFromNFCTag(GetMessage(record));
                }
            }
            catch (Exception ex)
            {
                await Utils.DisplayAlertForXSeconds("NFC", "Erro na leitura: " + ex.Message, "Ok", 3);
            }
            finally
            {
                // Cleared in finally so that the next tag can be handled after a success, an early
                // return or an error.
                isReadingNFC = false;
            }
        }

        /// <summary>
        /// Selects the employee whose Number, turned into a string, equals the tag text exactly.
        /// For example, tag text "42" matches Number 42 but "042" does not. An empty text does
        /// nothing.
        /// </summary>
        public async Task GetEmployeeFromNFCTag(string readedNFCnumber)
        {
            if (string.IsNullOrEmpty(readedNFCnumber)) return;
            try
            {
                var employeeFromNFC = EmployeesListPicker.FirstOrDefault(x => x.Number.ToString() == readedNFCnumber);

                if (employeeFromNFC != null)
                {
                    employeeFromNFC.IsSelected = true;
                    UpdateEmployeesLabel();
                    // The id list is rebuilt from every selected flag in the picker, not just the
                    // new match, so earlier selections are kept. Distinct then removes repeated
                    // ids.
                    _employeesIdList = _employeesListPicker.Where(x => x.IsSelected).Select(x => x.IdEmployees).ToList();
                    _employeesIdList = _employeesIdList.Distinct().ToList();
                    await Utils.DisplayAlertForXSeconds("NFC", $"Funcionário {employeeFromNFC.Name} com numero {readedNFCnumber} adicionado com sucesso!", "Ok", 3);
                }
                else
                {
                    await Utils.DisplayAlertForXSeconds("NFC", $"Funcionário não encontrado com numero {readedNFCnumber} não encontrado!", "Ok", 3);
                }
                
                // Re-enabled whether or not a matching employee was found.
                btnSelectedEmployeesSensitive = true;
            }
            catch (Exception ex)
            {
                await Utils.DisplayAlertForXSeconds("NFC", "Erro a adicionar funcionário: " + ex.Message, "Ok", 3);
            }
        }

        string GetMessage(NFCNdefRecord record)
        {
            return record.Message;
        }

        /// <summary>
        /// Goes online only when all of these hold: the device reports internet access, the API
        /// check passes, no transition is running, and this offline view is the current page. The
        /// API is only checked after network access is confirmed.
        /// </summary>
        private async Task BackOnline() /// fazer login na aplicacao mestre, quando houver serviço de internet
        {
            var ok = Connectivity.NetworkAccess == NetworkAccess.Internet;
            if (ok) ok = await Utils.CheckIfApiIsWorking();
            if (ok && !isChangingState && _navigationService.currentPageType == typeof(AttendanceOfflineView))
            {
                try
                {
                    isChangingState = true;
                    // User configuration is fetched before navigation is reinitialized. If it
                    // throws, the outer catch shows the error toast and navigation is not
                    // attempted.
                    await UserConfigurationManager.GetIfNeedsAsync();
                    try
                    {
                        await _navigationService.InitializeAsync(false);
                    }
                    catch (Exception ex)
                    {
                        // If navigation initialization fails, the main page is replaced directly
                        // with a MainView inside a NavigationPage. This runs on the main thread
                        // because it changes the UI.
                        Device.BeginInvokeOnMainThread(() => {
                            try
                            {
                                Xamarin.Forms.Application.Current.MainPage = new NavigationPage(Core.Dependency.DependencyResolver.Resolve<MainView>());
                            }
                            catch (Exception)
                            {
                                UserDialogs.Instance.Toast("Could not switch to online mode. Please restart the app.", TimeSpan.FromSeconds(3));
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    UserDialogs.Instance.Toast("Error transitioning to online mode. Try again or restart the app.", TimeSpan.FromSeconds(3));
                }
                finally
                {
                    isChangingState = false;
                }

            }
        }
        /// <summary>
        /// Each of these six command handlers parses one fixed id from StaticOidsTimetrack into
        /// MovimentType and then stores a movement. MovimentType keeps that value afterwards.
        /// </summary>
        private async Task SetMovimentInWorkAsync()
        {
            MovimentType = Guid.Parse(StaticOidsTimetrack.oidMovimentsTypeEntryWork);
            await SendMovimentAsync();
        }
        private async Task SetMovimentInPauseAsync()
        {
            MovimentType = Guid.Parse(StaticOidsTimetrack.oidMovimentsTypeExitForBreak);
            await SendMovimentAsync();

        }
        private async Task SetMovimentOutWorkAsync()
        {
            MovimentType = Guid.Parse(StaticOidsTimetrack.oidMovimentsTypeExitWork);
            await SendMovimentAsync();
        }
        private async Task SetMovimentOutPauseAsync()
        {
            MovimentType = Guid.Parse(StaticOidsTimetrack.oidMovimentsTypeEntryAfterBreak);
            await SendMovimentAsync();
        }
        private async Task SetMovimentOutTaskAsync()
        {
            MovimentType = Guid.Parse(StaticOidsTimetrack.oidMovimentsTypeTaskStop);
            await SendMovimentAsync();
        }
        private async Task SetMovimentEntryTaskAsync()
        {
            MovimentType = Guid.Parse(StaticOidsTimetrack.oidMovimentsTypeTaskStart);
            await SendMovimentAsync();
        }
        private async Task SendMovimentAsync()
        {
            try
            {
                // Null coordinates become empty strings, so the request never carries null for
                // them.
                Latitude = string.IsNullOrEmpty(_latitude) ? string.Empty : _latitude;
                Longitude = string.IsNullOrEmpty(_longitude) ? string.Empty : _longitude;
                // Because the property itself is assigned, the default "Mobile (Offline)" stays in
                // Obs and is reused by later movements.
                Obs = string.IsNullOrEmpty(Obs) ? "Mobile (Offline)" : Obs;

                // The child task's code wins only when a real father is chosen. For example,
                // father "12" with child "12.3" gives "12.3"; father "0" with child "7" gives "0";
                // a father with a null code gives "0".
                Workcode = SelectedTaskFather?.code ?? "0";
                Workcode = (!string.IsNullOrEmpty(SelectedTaskChild?.code) && Workcode != "0") ? SelectedTaskChild.code : Workcode;
                Workcode = string.IsNullOrEmpty(Workcode) ? "0" : Workcode;

                var authenticateResult = _accessTokenManager.ResultLogin.UserDto;
                var userId = authenticateResult.IdUsers;
                var employeeId = authenticateResult.IdEmployees;

                // This check comes after the field normalization above, so Obs and Workcode are
                // already updated even when storing is refused.
                if (!_accessTokenManager.ResultLogin.EmployeeParametersDto.AllowOfflineMovements)
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("CanNotMakeOfflineMarking"));
                    return;
                }

                // A null Client is replaced with an empty string on the shared login user object
                // itself, not on a copy.
                if (authenticateResult.Client == null)
                {
                    authenticateResult.Client = string.Empty;
                }

                // The movement carries the chosen employee ids, or only the logged-in employee
                // when none are chosen. It uses local time, and Offline is true with
                // ManualyClassified false.
                AddMovementMobileRequest addMovimentRequest = new AddMovementMobileRequest
                {
                    Date = DateTime.Now,
                    IdUser = userId,
                    IdEmployee = _employeesIdList.Count > 0 ? _employeesIdList : new List<Guid>() { employeeId  },
                    MovType = MovimentType,
                    Justification = Obs,
                    WorkCode = Workcode,
                    Latitude = Latitude,
                    Longitude = Longitude,
                    DescriptionA = DescriptionA,
                    DescriptionB = DescriptionB,
                    DescriptionC = DescriptionC,
                    DescriptionD = DescriptionD,
                    DescriptionE = DescriptionE,
                    Client = authenticateResult.Client,
                    ManualyClassified = false,
                    Offline = true,
                    DriveMovement = SendDriveStatus,
                };

                // The request is stored locally, not sent. The confirmation message is shown only
                // after the store completes.
                await Utils.StoreMovimentAsync(addMovimentRequest);
                Utils.ShowUserMessageResult(DateTime.Now, MovimentType.ToString(), true, true, "", "", false);
                // Clearing the ids makes the next movement default to the logged-in employee. The
                // picker's IsSelected flags are cleared as well, so later badge scans start from
                // an empty selection.
                _employeesIdList.Clear();
                foreach (var employee in EmployeesListPicker) employee.IsSelected = false;
				labelSelectEmployees = string.Format(LocalTranslationHelper.Localize("SelectEmployee"));
				// The label is reset to red directly, without calling UpdateEmployeesLabel, which
				// would show green with a count of zero.
				labelSelectEmployeesColor = (Color)Xamarin.Forms.Application.Current.Resources["TaskManagementRed"];

			}
			catch (Exception ex)
			{
				// Any failure, including one from the store, shows the localized error text with
				// the exception message and nothing else is reset.
				UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("ErrorOccurred") + ": " + ex.Message);
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Nothing in this method is awaited, so it runs synchronously. TasksFather always starts
        /// with the "Time" entry, whose code is "0" and whose task id is an empty Guid, before the
        /// stored father tasks.
        /// </summary>
        public async Task LoadTaskComboBoxAsync()
        {
            // Add default task
            TasksFather.Clear();
            TaskManagementModel item = new TaskManagementModel();
            item.codeName = LocalTranslationHelper.Localize("Time");
            item.idTask = "00000000-0000-0000-0000-000000000000";
            item.code = "0";
            item.NormalTaskView = true;
            item.OnlyNameTaskView = false;
            item.fontAttributes = FontAttributes.None;
            item.taskMargin = new Thickness(2, 1, 2, 1);
            item.backgroundColor = Xamarin.Forms.Color.FromHex("#EBECEC");
            item.parentImage = new Uri("resource://access.track.UI.Assets.Images.tree_parent.png");
            TasksFather.Add(item);

            // Add other tasks
            var listTasksFatherFromStorage = _dataStorageService.RetrieveCurrentListTasksFromStorage(false);
            // By the way its results are used, the false argument returns father tasks and true
            // returns child tasks.
            var listTasksChildFromStorage = _dataStorageService.RetrieveCurrentListTasksFromStorage(true);
            TasksFather.AddRange(listTasksFatherFromStorage);
            TasksChild.AddRange(listTasksChildFromStorage);


            // Fathers get the parent icon and children the child icon, except the first child,
            // which also gets the parent icon.
            TasksFather.ForEach(x => x.parentImage = new Uri("resource://access.track.UI.Assets.Images.tree_parent.png"));
            TasksChild.ForEach(x => x.parentImage = new Uri("resource://access.track.UI.Assets.Images.tree_child.png"));
            if (TasksChild.Count > 0)
                TasksChild.First().parentImage = new Uri("resource://access.track.UI.Assets.Images.tree_parent.png");
            // Preselection uses the stored selectedTask flags. The first flagged father wins, and
            // its code becomes Workcode.
            if (TasksFather.Where(x => x.selectedTask).ToList() != null && TasksFather.Where(x => x.selectedTask).ToList().Count > 0)
            {
                SelectedTaskFather = TasksFather.Where(x => x.selectedTask).ToList().FirstOrDefault();
                if (SelectedTaskFather != null) Workcode = SelectedTaskFather.code;
            }
            // All the child logic, including setting ShowTaskBarChild, runs only when there is at
            // least one child task.
            if (TasksChild.Count > 0)
            {
                if (TasksChild.Where(x => x.selectedTask).ToList() != null && TasksChild.Where(x => x.selectedTask).ToList().Count > 0)
                {

                    SelectedTaskChild = TasksChild.Where(x => x.selectedTask).ToList().FirstOrDefault();

                    // This walk runs only when no father, or the default "Time" entry, is
                    // selected. It follows idParent up through child tasks until it reaches a
                    // father, and stops when the parent id is in neither list.
                    if (SelectedTaskChild != null && (SelectedTaskFather == null || SelectedTaskFather.code == "0"))
                    {
                        bool findFather = false;
                        var SelectedTaskChildIdParent = SelectedTaskChild.idParent;
                        // Example: a selected child C has idParent B; B is in the child list with
                        // idParent A; A is a father. The first pass moves to A, and the second
                        // pass selects A as the father.
                        while (!findFather)
                        {
                            if (TasksFather.Where(x => x.idTask == SelectedTaskChildIdParent).ToList().Count > 0)
                            {
                                SelectedTaskFather = TasksFather.Where(x => x.idTask == SelectedTaskChildIdParent).ToList().FirstOrDefault();
                                findFather = true;
                            }
                            else if (TasksChild.Where(x => x.idTask == SelectedTaskChildIdParent).ToList().Count > 0)
                            {
                                SelectedTaskChildIdParent = TasksChild.Where(x => x.idTask == SelectedTaskChildIdParent).ToList().FirstOrDefault().idParent;
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Workcode takes the selected child's code whether or not a father was
                        // found.
                        Workcode = SelectedTaskChild.code;
                    }
                }
               
                // When a real father is selected but no child is, or the selected child has no
                // code, the first child becomes the selection.
                if (SelectedTaskFather != null && !string.IsNullOrEmpty(SelectedTaskFather.code) && SelectedTaskFather.code != "0" && SelectedTaskChild == null)
                {
                    SelectedTaskChild = TasksChild.FirstOrDefault();
                }
                else if (string.IsNullOrEmpty(SelectedTaskChild.code))
                {
                    SelectedTaskChild = TasksChild.FirstOrDefault();
                }

                // The child task bar is shown only when there are children, a child is selected,
                // and the father has a non-empty code other than "0".
                if (TasksChild.Count > 0 && SelectedTaskChild != null && SelectedTaskFather != null && !string.IsNullOrEmpty(SelectedTaskFather.code) && SelectedTaskFather.code != "0")
                {
                    ShowTaskBarChild = true;
                }
                else ShowTaskBarChild = false;
            }

        }
        /// <summary>
        /// The button is disabled while the popup is open and re-enabled in finally. Before the
        /// popup opens, each employee's IsSelected flag is set to match _employeesIdList, so the
        /// popup shows the current selection.
        /// </summary>
        private async Task employeesPickerBtn_Clicked()
        {
            try
            {
                btnSelectedEmployeesSensitive = false;
                foreach (var employee in EmployeesListPicker)
                {
                    if (_employeesIdList.Contains(employee.IdEmployees))
                    {
                        employee.IsSelected = true;
                    }
                    else
                    {
                        employee.IsSelected = false;
                    }
                }
                // With a non-empty list the popup gets that list. Otherwise it is built with the
                // constructor that takes no employee list.
                var popUpPage = EmployeesListPicker != null && EmployeesListPicker.Count > 0 ? new PopUpEmployeesPickerView(EmployeesListPicker, false, true) : new PopUpEmployeesPickerView(false, true);
                await PopupNavigation.Instance.PushAsync(popUpPage);
                // Waits until the popup returns its result. A null result leaves the list, the ids
                // and the label unchanged.
                var resultFromPopUp = await popUpPage.ResultFromPopUp();

                if (resultFromPopUp != null)
                {
                    // The picker collection is replaced by the one returned from the popup. The id
                    // list is then rebuilt from the selected flags in that new collection.
                    EmployeesListPicker.Clear();
                    EmployeesListPicker = resultFromPopUp;
                    _employeesIdList = _employeesListPicker.Where(x => x.IsSelected).Select(x => x.IdEmployees).ToList();
                    _employeesIdList = _employeesIdList.Distinct().ToList();
                    if (_employeesIdList != null && _employeesIdList.Count > 0)
                    {
                        // The count shown is the number of distinct selected ids. The label is
                        // green when that number is above zero and red otherwise.
                        labelSelectEmployees = string.Format(LocalTranslationHelper.Localize("SelectEmployee") + ": " + _employeesIdList.Count.ToString());
                        labelSelectEmployeesColor  = (Color)Xamarin.Forms.Application.Current.Resources["TaskManagementGreen"];
                    }
                    else
                    {
                        labelSelectEmployees = string.Format(LocalTranslationHelper.Localize("SelectEmployee"));
                        labelSelectEmployeesColor = (Color)Xamarin.Forms.Application.Current.Resources["TaskManagementRed"];
                    }
                }
            }
            catch (Exception)
            {
                UserDialogs.Instance.Toast(LocalTranslation.ErrorLoadingEmployees);
            }
            finally
            {
                btnSelectedEmployeesSensitive = true;
            }  
        }


        #endregion
    }
}
