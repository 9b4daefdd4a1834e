/*
 * Drives a kiosk where an employee signs in to the current sector's tasks. PageAppearingAsync
 * refreshes the CurrentSector binding and stores the signed-in user's sectors through the data
 * storage service for later sector popups. LoginAsync looks the employee up by number, password
 * and client, writes the match into the shared access token manager, and then publishes a loaded
 * PopUpTaskManagementViewModel. ChangeSectorAsync puts a PIN popup in front of the sector popup
 * whenever a sector is already set. Every server call reads _accessTokenManager.ResultLogin, so a
 * signed-in user must exist before any command runs.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Dalbevia;
using access.track.Localization;
using access.track.Models.Employees;
using access.track.Models.TaskManagement;
using access.track.Services.Storage;
using access.track.ViewModels.Base;
using access.track.ViewModels.TaskManagement;
using access.track.Views.TaskManagement;
using Acr.UserDialogs;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;

namespace access.track.ViewModels
{
    /// <summary>
    /// The task-management kiosk: the device works for one sector (ApplicationContext.CurrentSector; the
    /// first is chosen freely, a change needs the admin PIN); an employee signs in with number and password
    /// and then works with the sector's tasks (TaskManagement).
    /// </summary>
    public class LoginTaskManagementViewModel : XamarinViewModel
    {
        private readonly ITaskManagementAppService _taskManagementAppService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IApplicationContext _applicationContext;
        private readonly IDataStorageService _dataStorageService;
        private string _number;
        private string _password;
        private PopUpTaskManagementViewModel _taskManagement;

        /// <summary>
        /// Each read of these properties builds a new AsyncCommand, so a binding holds whichever
        /// instance it read.
        /// </summary>
        public ICommand PageAppearingCommand => AsyncCommand.Create(PageAppearingAsync);
        public ICommand LoginCommand => AsyncCommand.Create(LoginAsync);
        public ICommand ChangeSectorCommand => AsyncCommand.Create(ChangeSectorAsync);

        public LoginTaskManagementViewModel(ITaskManagementAppService taskManagementAppService, IAccessTokenManager accessTokenManager,
            IApplicationContext applicationContext, IDataStorageService dataStorageService)
        {
            _taskManagementAppService = taskManagementAppService;
            _accessTokenManager = accessTokenManager;
            _applicationContext = applicationContext;
            _dataStorageService = dataStorageService;
        }

        public string Number
        {
            get => _number;
            set
            {
                _number = value;
                RaisePropertyChanged(() => Number);
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        /// <summary>
        /// Forwards to the shared context and raises no change of its own, which is why
        /// PageAppearingAsync raises it by hand.
        /// </summary>
        public SectorsModel CurrentSector => _applicationContext.CurrentSector;

        /// <summary>
        /// The signed-in employee's lists and task commands; null until an employee signs in (a private
        /// setter, so the container does not fill it).
        /// </summary>
        public PopUpTaskManagementViewModel TaskManagement
        {
            get => _taskManagement;
            private set
            {
                _taskManagement = value;
                RaisePropertyChanged(() => TaskManagement);
            }
        }

        /// <summary>
        /// A null client is sent as an empty string.
        /// </summary>
        private string Client => _accessTokenManager.ResultLogin.UserDto.Client ?? "";

        /// <summary>
        /// The user's sectors are stored for the sector popups.
        /// </summary>
        private async Task PageAppearingAsync()
        {
            // Raised first, so a sector chosen in a popup since the last visit shows even if the
            // sector request then fails.
            RaisePropertyChanged(() => CurrentSector);
            await WebRequestExecuter.Execute(async () =>
            {
                var sectors = await _taskManagementAppService.GetUsersSectors(_accessTokenManager.ResultLogin.UserDto.IdUsers.ToString(), false, Client);
                // The items are copied into a new collection before they are stored.
                await _dataStorageService.StoreCurrentListSectorAsync(new ObservableRangeCollection<SectorsModel>(sectors.Items));
            });
        }

        private async Task LoginAsync()
        {
            // A number made only of spaces is refused, but a password of spaces passes, because
            // only the number is tested for whitespace.
            if (string.IsNullOrWhiteSpace(Number) || string.IsNullOrEmpty(Password))
            {
                UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("FillInNumberAndPassword"));
                return;
            }

            await SetBusyAsync(() => WebRequestExecuter.Execute(async () =>
            {
                // The number is trimmed and the password is sent exactly as typed.
                var employees = await _taskManagementAppService.GetEmployeeByNumberAndPasswordClient(Number.Trim(), Password, Client);
                // Cleared as soon as the call returns, whether or not a row matched; if the call
                // throws, this line is skipped and the password stays.
                Password = "";
                if (employees.Rows.Count == 0)
                {
                    UserDialogs.Instance.Toast(LocalTranslationHelper.Localize("InvalidNumberOrPassword"));
                    return;
                }

                // When several rows match, only the first is used.
                var employee = employees.Rows[0];
                _accessTokenManager.EmployeeInformationForTaskManagement = new EmployeeModel
                {
                    idEmployees = employee["idEmployees"].ToString(),
                    number = Convert.ToInt32(employee["number"]),
                    name = employee["name"].ToString()
                };
                // A fresh view model is resolved on each sign-in, and it is assigned only after
                // LoadAsync finishes; a failing load keeps the previous TaskManagement.
                var taskManagement = DependencyResolver.Resolve<PopUpTaskManagementViewModel>();
                await taskManagement.LoadAsync();
                TaskManagement = taskManagement;
            }));
        }

        /// <summary>
        /// The sector popup stores the chosen sector and rebuilds the main page; with a sector already set
        /// the admin PIN comes first (that popup stays open on the right PIN).
        /// </summary>
        private async Task ChangeSectorAsync()
        {
            // With no sector yet, the PIN step is skipped and the sector popup opens at once.
            if (_applicationContext.CurrentSector != null)
            {
                var pinPopUp = new PopUpMessageView(LocalTranslationHelper.Localize("InsertAdminPin"), LocalTranslationHelper.Localize("ChangeSector"),
                    LocalTranslationHelper.Localize("Ok"), LocalTranslationHelper.Localize("Cancel"), true);
                await PopupNavigation.Instance.PushAsync(pinPopUp);
                // Any result other than 2 ends here; on 2 the PIN popup is still open and is
                // popped at 147 before the sector popup is pushed.
                if (await pinPopUp.ResultFromPopUp() != 2)
                {
                    return;
                }
                await PopupNavigation.Instance.PopAsync();
            }

            // The sector popup is pushed and not awaited, so this method returns before a sector
            // is chosen.
            await PopupNavigation.Instance.PushAsync(new PopUpMessageView(LocalTranslationHelper.Localize("SelectSector"), LocalTranslationHelper.Localize("ChangeSector"),
                LocalTranslationHelper.Localize("Ok"), LocalTranslationHelper.Localize("Cancel"), false, true));
        }
    }
}
