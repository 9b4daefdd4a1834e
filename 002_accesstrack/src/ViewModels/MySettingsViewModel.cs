/*
 * Backs a settings screen that lets the user switch language, toggle the dark theme, switch
 * between normal mode and task-management or canteen mode, open password change, refresh tasks and
 * save a user. Most actions follow one path: change flags on the shared
 * _applicationContext.LoginInfo.Application, persist them through _dataStorageService, then
 * rebuild the main page so the new state takes effect. The page-appearing command fetches whether
 * the mode switch is allowed and picks its button label. InitializeAsync must run before a
 * language pick triggers a reload, because the SelectedLanguage setter acts only after that flag
 * is set.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;
using Abp.Localization;
using access.track.Core.Threading;
using access.track.ApiClient;
using access.track.Services.Account;
using access.track.Authorization.Users.Profile;
using access.track.Authorization.Users;
using access.track.Localization;
using access.track.Localization.Resources;
using access.track.Models.Users;
using MvvmHelpers;
using access.track.Services.Permission;
using access.track.Dalbevia;
using access.track.Services.Storage;
using access.track.Models.TaskManagement;
using access.track.Services.Navigation;
using access.track.Views;
using access.track.Services;
using access.track.ViewModels.Base;

namespace access.track.ViewModels
{
    public class MySettingsViewModel : XamarinViewModel
    {
        private readonly IAccountService _accountService;
        private readonly IApplicationContext _applicationContext;
        private readonly IProfileAppService _profileAppService;
        private readonly IUserAppService _userAppService;
        private readonly IPermissionService _permissionService;
        private readonly IUsersAppService _usersAppService;
        private readonly ITaskManagementAppService _taskManagementAppServiceService;
        private readonly INavigationService _navigationService;
        private IDataStorageService _dataStorageService;
        /// <summary>
        /// Read by SaveUser together with _userInput; both must be assigned before SaveUserCommand
        /// runs, or SaveUser throws a NullReferenceException on its first line.
        /// </summary>
        private UserEditOrCreateModel _model;
        private UserCreateOrUpdateModel _userInput;
        private ObservableRangeCollection<LanguageInfo> _languages;
        private ObservableRangeCollection<SectorsModel> _sectors;
        private LanguageInfo _selectedLanguage;
        private SectorsModel _selectedSector;
        /// <summary>
        /// Stays false during construction so the initial language selection does not start a
        /// language change and page reload; InitializeAsync sets it to true.
        /// </summary>
        private bool _isInitialized;
        private readonly ThemeService _themeService;

        private string _taskManagerLabel;
        private bool _isChangeOperationModeEnabled;
        private bool _taskManagementMode;
        private bool _canteenMode;
        private string _sectorDisplayName;

        /// <summary>
        /// Each of these expression-bodied properties builds a new AsyncCommand every time it is
        /// read, so every binding read gets its own command instance.
        /// </summary>
        public ICommand LogoutCommand => AsyncCommand.Create(_accountService.LogoutAsync);
        public ICommand RefreshTasksCommand => AsyncCommand.Create(RefreshTasksAsync);
        public ICommand ChangePasswordCommand => AsyncCommand.Create(ChangePasswordAsync);
        public ICommand ChangeOperationModeCommand => AsyncCommand.Create(ChangeOperationModeAsync);
        public ICommand PageAppearingCommand => AsyncCommand.Create(GetOperationModeValueAsync);
        public ICommand ToggleThemeCommand => AsyncCommand.Create(OnThemeToggled);
        public ICommand SaveUserCommand => AsyncCommand.Create(SaveUser);

        public string TaskManagerLabel
        {
            get => _taskManagerLabel;
            set
            {
                _taskManagerLabel = value;
                RaisePropertyChanged(() => TaskManagerLabel);
            }
        }


        /// <summary>
        /// Taken from ApiUrlConfig.BaseUrl once, when the view model is created; later changes to
        /// the config are not picked up unless ApiUrl is set.
        /// </summary>
        private string _apiUrl = ApiUrlConfig.BaseUrl;
        /// <summary>
        /// Resolved in a field initializer, so it exists before the constructor body runs; its
        /// ResultLogin is read by the operation-mode, language and page-appearing code.
        /// </summary>
        private readonly IAccessTokenManager _accessTokenManager = Core.Dependency.DependencyResolver.Resolve<IAccessTokenManager>();

        public string ApiUrl
        {
            get => _apiUrl;
            set
            {
                _apiUrl = value;
                RaisePropertyChanged(() => ApiUrl);
            }
        }

        public MySettingsViewModel(IApplicationContext applicationContext, IProfileAppService profileAppService, IAccountService accountService,
            IUserAppService userAppService, IPermissionService permissionService, IUsersAppService usersAppService,
            ITaskManagementAppService taskManagementAppServiceService, IDataStorageService dataStorageService, INavigationService navigationService)
        {
            _themeService = ThemeService.Instance;
            _applicationContext = applicationContext;
            _profileAppService = profileAppService;
            _accountService = accountService;
            // The languages from the localization configuration are copied into an observable
            // collection once; the language picker binds to this collection.
            _languages = new ObservableRangeCollection<LanguageInfo>(_applicationContext.Configuration.Localization.Languages);
            _isInitialized = false;
            _userAppService = userAppService;
            _permissionService = permissionService;
            _usersAppService = usersAppService;
            _taskManagementAppServiceService = taskManagementAppServiceService;
            _dataStorageService = dataStorageService;
            _selectedSector = applicationContext.CurrentSector;
            _navigationService = navigationService;
            var lastAuthenticateResult = _dataStorageService.RetrieveAuthenticateResult();
            // A stored authenticate result's culture takes priority over the context's current
            // language. For example, a stored culture "pt-PT" selects the language named "pt-PT",
            // and FirstOrDefault gives null if no name matches. The field is set directly, not
            // through SelectedLanguage, so no language change runs here.
            _selectedLanguage = lastAuthenticateResult != null ? _languages.FirstOrDefault(l => l.Name == lastAuthenticateResult.CurrentCulture.Name) : _languages.FirstOrDefault(l => l.Name == _applicationContext.CurrentLanguage.Name);
            // Seeds the toggle from the theme service, so OnThemeToggled later reads the bound
            // value instead of flipping it.
            IsDarkTheme = _themeService.IsDarkTheme();

        }

        public bool IsChangeOperationModeEnabled
        {
            get => _isChangeOperationModeEnabled;
            set
            {
                _isChangeOperationModeEnabled = value;
                RaisePropertyChanged(() => IsChangeOperationModeEnabled);
            }
        }

        public bool TaskManagementMode
        {
            // Each read reloads the flag from the application context, so a value set through the
            // setter survives only until the next get.
            get => _taskManagementMode = _applicationContext.LoginInfo.Application.TaskManagementMode;
            set
            {
                _taskManagementMode = value;
                RaisePropertyChanged(() => TaskManagementMode);
            }
        }

        public bool CanteenMode
        {
            // Like TaskManagementMode, each read reloads the flag from the application context, so
            // the setter's value is overwritten on the next read.
            get => _canteenMode = _applicationContext.LoginInfo.Application.CanteenMode;
            set
            {
                _canteenMode = value;
                RaisePropertyChanged(() => CanteenMode);
            }
        }

        public string SectorDisplayName
        {
            get => _sectorDisplayName;
            set
            {
                _sectorDisplayName = value;
                RaisePropertyChanged(() => SectorDisplayName);
            }
        }

        #region Work In Progress

        public UserCreateOrUpdateModel UserInput
        {
            get => _userInput;
            set
            {
                _userInput = value;
                RaisePropertyChanged(() => UserInput);
            }
        }

        public UserEditOrCreateModel Model
        {
            get => _model;
            set
            {
                _model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        #endregion

        #region DarkMode
        private bool _isDarkTheme;
        public bool IsDarkTheme
        {
            get => _isDarkTheme;
            set
            {
                _isDarkTheme = value;
                RaisePropertyChanged(() => IsDarkTheme);
            }
        }
        #endregion

        public override Task InitializeAsync(object navigationData)
        {
            // Nothing is loaded here; the method only allows later language selections to trigger
            // ChangeLanguage.
            _isInitialized = true;
            return Task.CompletedTask;
        }

        public ObservableRangeCollection<LanguageInfo> Languages
        {
            get => _languages;
            set
            {
                _languages = value;
                RaisePropertyChanged(() => Languages);
            }
        }

        public ObservableRangeCollection<SectorsModel> Sector
        {
            get => _sectors;
            set
            {
                _sectors = value;
                RaisePropertyChanged(() => Sector);
            }
        }

        public LanguageInfo SelectedLanguage
        {
            get => _selectedLanguage;
            set
            {
                _selectedLanguage = value;
                RaisePropertyChanged(() => SelectedLanguage);
                if (_isInitialized)
                {
                    // A property setter cannot await, so the language change is handed to
                    // AsyncRunner and the setter returns immediately.
                    AsyncRunner.Run(ChangeLanguage());
                }
            }
        }

        private async Task GetOperationModeValueAsync()
        {
            try
            {
                // The server decides per client whether the mode switch is allowed; if this call
                // throws, the empty catch leaves the previous value and label in place.
                IsChangeOperationModeEnabled = await _taskManagementAppServiceService.getOperationModeValue(_accessTokenManager.ResultLogin.UserDto.Client);

                if (_applicationContext != null && _applicationContext.LoginInfo != null && _applicationContext.LoginInfo.Application != null)
                {
                    // With task mode off, the button offers task management; with task mode on,
                    // the label offers a return to normal mode. Canteen mode then overrides both,
                    // so CanteenMode true always shows the canteen label.
                    TaskManagerLabel = _applicationContext.LoginInfo.Application.TaskManagementMode == false ? LocalTranslationHelper.Localize("TaskManagement") : "Voltar ao modo normal";
                    TaskManagerLabel = _applicationContext.LoginInfo.Application.CanteenMode == true ? LocalTranslation.Canteen : TaskManagerLabel;
                }
            }
            catch (Exception)
            {
            }
            
        }

        public async Task OnThemeToggled()
        {
            try
            {
                // The bound toggle has already updated IsDarkTheme, so its current value is the
                // theme to switch to.
                var newThemeIsDark = IsDarkTheme;

                _applicationContext.LoginInfo.Application.IsDarkTheme = newThemeIsDark;
                // The choice is persisted with the login information before the colors change, so
                // it is stored even if rebuilding the page fails later.
                await _dataStorageService.StoreLoginInformationAsync(_applicationContext.LoginInfo);

                _themeService.UpdateThemeColors(newThemeIsDark);
                
                await Task.Delay(100);
                
                try
                {
                    // Rebuilding MainView re-creates the page tree after the color update. If this
                    // fails, the theme is already stored, which is why the toast asks for a
                    // restart.
                    await _navigationService.SetMainPage<MainView>(null, true);
                    Acr.UserDialogs.UserDialogs.Instance.Toast("Tema alterado com sucesso", TimeSpan.FromSeconds(2));
                }
                catch (Exception innerEx)
                {
                    Acr.UserDialogs.UserDialogs.Instance.Toast("Could not switch theme. Please restart the app.", TimeSpan.FromSeconds(3));
                }
            }
            catch (Exception ex)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast("Erro ao mudar o tema", TimeSpan.FromSeconds(3));
            }
        }
        private async Task ChangeOperationModeAsync()
        {

            try
            {
                // If either mode is on, this leaves to normal mode. Both TaskManagementMode and
                // CanteenMode are reset.
                if (_applicationContext.LoginInfo.Application.CanteenMode || _applicationContext.LoginInfo.Application.TaskManagementMode)
                {
                    _applicationContext.LoginInfo.Application.TaskManagementMode = false;
                    _applicationContext.LoginInfo.Application.CanteenMode = false;
                    await SetBusyAsync(async () =>
                    {
                        await _dataStorageService.StoreLoginInformationAsync(_applicationContext.LoginInfo);
                        await _navigationService.SetMainPage<MainView>(null, false);
                    });
                }
                else
                {
                    // Entering a mode turns on whatever the login parameters allow. For example,
                    // AllowCanteenMode true and AllowTaskMode false gives canteen only. If both
                    // are true, both flags are set; if neither is, nothing changes but the main
                    // page is still rebuilt.
                    _applicationContext.LoginInfo.Application.CanteenMode = _accessTokenManager.ResultLogin.ParametersDto.AllowCanteenMode;

                    _applicationContext.LoginInfo.Application.TaskManagementMode = _accessTokenManager.ResultLogin.ParametersDto.AllowTaskMode;
                    await SetBusyAsync(async () =>
                    {
                        await _dataStorageService.StoreLoginInformationAsync(_applicationContext.LoginInfo);
                        await _navigationService.SetMainPage<MainView>(null, false);
                    });
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a missing ResultLogin, ends here. Flags changed in memory
                // before the failure are not rolled back.
                Acr.UserDialogs.UserDialogs.Instance.Toast("Não Permitido");
            }
        }


        private async Task SaveUser()
        {
            // Only roles and organization units marked IsAssigned are sent: roles by name and
            // organization units by Id.
            UserInput.User = Model.User;
            UserInput.AssignedRoleNames = Model.Roles.Where(x => x.IsAssigned).Select(x => x.RoleName).ToArray();
            UserInput.OrganizationUnits = Model.OrganizationUnits.Where(x => x.IsAssigned).Select(x => x.Id).ToList();
            await SetBusyAsync(async () =>
            {
                await _userAppService.CreateOrUpdateUser(UserInput);
                // Listeners such as a user list are told to refresh before navigation leaves this
                // page.
                MessagingCenter.Send(this, "UserListChanged");
                await NavigationService.GoBackAsync();
            }, LocalTranslationHelper.Localize("SavingWithThreeDot"));

        }

        private async Task ChangeLanguage()
        {
            // The steps run in order: the context language, then the device locale, then the token
            // manager culture are updated, then the login result is persisted and user
            // configuration is reloaded.
            _applicationContext.CurrentLanguage = _selectedLanguage;

            var locale = Core.Dependency.DependencyResolver.Resolve<ILocale>();
            // _selectedLanguage.Name must be a valid culture name, or the CultureInfo constructor
            // throws; a null selection throws before this line.
            locale.SetLocale(new CultureInfo(_selectedLanguage.Name));
            _accessTokenManager.CurrentCulture = new CultureInfo(_selectedLanguage.Name);
            await _dataStorageService.StoreResultLoginAsync(_accessTokenManager.ResultLogin);
            // The reload goes through WebRequestExecuter, so the page refresh in GetBackValue
            // happens only after the request completes.
            await WebRequestExecuter.Execute(GetBackValue);
        }

        //Change Password
        private async Task ChangePasswordAsync()
        {
            // Uses SetMainPage instead of a detail-page navigation, so the whole main page is
            // replaced by the password screen.
            await NavigationService.SetMainPage<ChangePasswordView>(null, false);
        }

        private async Task RefreshTasksAsync()
        {
            await SetBusyAsync(async () =>
            {
                // Tasks are reloaded for the current location tree while the busy indicator is
                // shown; the success toast appears only if the reload does not throw.
                await Utils.GetAllTasksByCurrentLocationTree();
                Acr.UserDialogs.UserDialogs.Instance.Toast(LocalTranslation.Task + " " + LocalTranslation.HaveBeenUpdatedSuccesfully);
            });
        }

        private async Task GetBackValue()
        {
            // After the user configuration is fetched, subscribers are told the language changed
            // and this settings page is reloaded as the detail page, so its labels render in the
            // new language.
            await access.track.ViewModels.Base.UserConfigurationManager.GetAsync(async () =>
            {
                MessagingCenter.Send(this, "LanguagesChanged");
                await NavigationService.SetDetailPageAsync(typeof(MySettingsView), null, false);
            });
        }
    }
}
