/*
 * Backs the employee detail screen. InitializeAsync treats a null navigation argument as a new
 * user and anything else as an existing EmployeeResult, resets the UserCreateOrUpdateModel input,
 * and sets button visibility from permissions. SaveUser validates that input with data
 * annotations, sends it to the user service, broadcasts a list-changed message and navigates back.
 * The phone, mail and document commands act on the loaded Model through the device launcher or a
 * popup. Bindable properties raise change notifications, and the two list-height setters also
 * drive their matching Show flags.
 */
using access.track.Authorization.Users;
using access.track.Controls;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Models.Users;
using access.track.Validations;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using track.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using access.track.ApiClient;
using access.track.Dalbevia;
using access.track.UI;
using access.track.ViewModels.Base;
using access.track.Views;
using time.track.logic.Dtos;
using access.track.Services.Permission;
using access.track.Organizations.Dto;

namespace access.track.ViewModels
{
    public class EmployeesDetailViewModel : XamarinViewModel
    {
        /// <summary>
        /// Each read of these properties builds a new AsyncCommand around the method, so a binding
        /// that reads the property again gets a different command instance.
        /// </summary>
        public ICommand SaveUserCommand => AsyncCommand.Create(SaveUser);
        public ICommand UnlockUserCommand => AsyncCommand.Create(UnlockUser);
        public ICommand DeleteUserCommand => AsyncCommand.Create(DeleteUser);
        public ICommand PhoneCallCommand => AsyncCommand.Create(CallUser);
        public ICommand MailCallCommand => AsyncCommand.Create(MailUser);
        public ICommand DocumentsCallCommand => AsyncCommand.Create(OpenDocumentPage);

        public ICommand TapCommand { get; }

        public ICommand OpenGitHubCommand { get; }
        public bool ShowRoles
        {
            get { return _showRoles; }
            set
            {
                _showRoles = value;
                this.RaisePropertyChanged(() => ShowRoles);
            }
        }

        public bool ShowOrganizationUnits
        {
            get { return _showOrganizationUnits; }
            set
            {
                _showOrganizationUnits = value;
                this.RaisePropertyChanged(() => ShowOrganizationUnits);
            }
        }

        /// <summary>
        /// Setting the height also sets ShowRoles, so a height of 0 hides the role list and any
        /// positive height shows it; the flag follows the height without being set separately.
        /// </summary>
        public int RoleListViewHeight
        {
            get { return _roleListViewHeight; }
            set
            {
                _roleListViewHeight = value;
                ShowRoles = _roleListViewHeight > 0;
                this.RaisePropertyChanged(() => RoleListViewHeight);
            }
        }

        /// <summary>
        /// Same coupling as RoleListViewHeight: the height decides ShowOrganizationUnits.
        /// </summary>
        public int OrganizationUnitListViewHeight
        {
            get { return _organizationUnitListViewHeight; }
            set
            {
                _organizationUnitListViewHeight = value;
                ShowOrganizationUnits = _organizationUnitListViewHeight > 0;
                this.RaisePropertyChanged(() => OrganizationUnitListViewHeight);
            }
        }

        public UserCreateOrUpdateModel UserInput
        {
            get { return _userInput; }
            set
            {
                _userInput = value;
                this.RaisePropertyChanged(() => UserInput);
            }
        }

        public EmployeeResult Model
        {
            get { return _model; }
            set
            {
                _model = value;
                this.RaisePropertyChanged(() => Model);
            }
        }

        public string PageTitle
        {
            get { return _pageTitle; }
            set
            {
                _pageTitle = value;
                this.RaisePropertyChanged(() => PageTitle);
            }
        }

        public bool IsDeleteButtonVisible
        {
            get { return _isDeleteButtonVisible; }
            set
            {
                _isDeleteButtonVisible = value;
                this.RaisePropertyChanged(() => IsDeleteButtonVisible);
            }
        }

        public bool IsUnlockButtonVisible
        {
            get { return _isUnlockButtonVisible; }
            set
            {
                _isUnlockButtonVisible = value;
                this.RaisePropertyChanged(() => IsUnlockButtonVisible);
            }
        }

        /// <summary>
        /// The value is also written into UserInput.SetRandomPassword, so UserInput must be
        /// assigned before this setter runs or it throws a NullReferenceException.
        /// </summary>
        public bool SetRandomPassword
        {
            get { return _setRandomPassword; }
            set
            {
                _setRandomPassword = value;
                UserInput.SetRandomPassword = value;
                this.RaisePropertyChanged(() => SetRandomPassword);
            }
        }

        /// <summary>
        /// Besides storing the flag, recomputes button visibility. Both buttons stay hidden for a
        /// new user; for an existing user, delete needs the delete permission and unlock needs the
        /// edit permission. The title gets the same localized text in both cases.
        /// </summary>
        public bool IsNewUser
        {
            get { return _isNewUser; }
            set
            {
                _isNewUser = value;
                IsDeleteButtonVisible = !_isNewUser && _permissionService.HasPermission("Pages.Administration.Users.Delete");
                IsUnlockButtonVisible = !_isNewUser && _permissionService.HasPermission("Pages.Administration.Users.Edit");
                PageTitle = LocalTranslationHelper.Localize("Employee");
                this.RaisePropertyChanged(() => IsNewUser);
            }
        }
        
        private readonly IUserAppService _userAppService;
        private readonly IPermissionService _permissionService;
        private readonly IEmployeesAppService _employeeAppService;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly IMovimentsAppService _movimentsAppService;
        private readonly IDepartmentAppService _departmentAppService;
        private EmployeeResult _model;
        private UserCreateOrUpdateModel _userInput;
        private int _roleListViewHeight;
        private int _organizationUnitListViewHeight;
        private string _pageTitle;
        private bool _isNewUser;
        private bool _isDeleteButtonVisible;
        private bool _isUnlockButtonVisible;
        private bool _showRoles;
        private bool _showOrganizationUnits;
        private bool _setRandomPassword;
        private string idUser;
        private string client;
        private string idEmployee;

        public EmployeesDetailViewModel(IUserAppService userAppService, IPermissionService permissionService, IEmployeesAppService employeeAppService, IMovimentsAppService movimentsAppService, IDepartmentAppService departmentAppService, IAccessTokenManager accessTokenManager)
        {
            _userAppService = userAppService;
            _permissionService = permissionService;
            _employeeAppService = employeeAppService;
            _movimentsAppService = movimentsAppService;
            _departmentAppService = departmentAppService;
            _accessTokenManager = accessTokenManager;

            // The signed-in user's id, client and employee id are copied from the login result
            // once, here; a null client becomes an empty string. Later changes to the login result
            // do not reach these fields.
            idUser = _accessTokenManager.ResultLogin.UserDto.IdUsers.ToString();
            client = "";
            if (_accessTokenManager.ResultLogin.UserDto.Client != null)
            {
                client = _accessTokenManager.ResultLogin.UserDto.Client;
            }
            idEmployee = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();
        }

        public override async Task InitializeAsync(object navigationData)
        {
            await SetBusyAsync(async () =>
            {
                // The backing field is replaced directly so the SetRandomPassword setter below has
                // a model to write into. The explicit RaisePropertyChanged afterwards announces
                // the new UserInput once its flags are set.
                _userInput = new UserCreateOrUpdateModel();
                // A new user gets a random password and an activation email by default; an
                // existing user gets neither.
                IsNewUser = navigationData == null;
                UserInput.SetRandomPassword = IsNewUser;
                SetRandomPassword = IsNewUser;
                UserInput.SendActivationEmail = IsNewUser;
                this.RaisePropertyChanged(() => UserInput);

                // A null argument casts to null for a new user; an argument of any other type
                // throws InvalidCastException.
                Model = (EmployeeResult)navigationData;
                // For photo URIs on one particular host, every "https" substring in the address is
                // replaced with "http", which switches the scheme to plain HTTP; other URIs are
                // kept as they are. PhotoUri is read without a null check, so an existing Model is
                // expected to carry one.
                if (Model != null)
                    Model.PhotoUri = Model.PhotoUri.AbsoluteUri.Contains("media-host.example") ? new Uri(Model.PhotoUri.AbsoluteUri.ToString().Replace("https", "http")) : Model.PhotoUri;
            });
        }

        /// <summary>
        /// Sizes the role list at one fixed line height per role. For example, 3 roles give 3 ×
        /// ControlSetting.ListViewLineHeight. Null or empty input gives 0, which also hides the
        /// list through the height setter.
        /// </summary>
        private void SetRoleListViewHeight(UserRoleDto[] roles)
        {
            if (roles == null || !roles.Any())
            {
                RoleListViewHeight = 0;
                return;
            }

            RoleListViewHeight = ControlSetting.ListViewLineHeight * roles.Length;
        }

        /// <summary>
        /// Same rule, with a fixed 35 units per organization unit: 4 units give 140 and show the
        /// list, while null or no units give 0 and hide it.
        /// </summary>
        private void SetOrganizationUnitListViewHeight(IReadOnlyCollection<OrganizationUnitDto> organizationUnits)
        {
            if (organizationUnits == null || !organizationUnits.Any())
            {
                OrganizationUnitListViewHeight = 0;
                return;
            }

            OrganizationUnitListViewHeight = 35 * organizationUnits.Count;
        }

        /// <summary>
        /// Both the outer input and its nested User are validated, so errors in either one block
        /// the save. On failure the two error sets are merged into one consolidated warning, and
        /// false is returned.
        /// </summary>
        private bool ValidateInput()
        {
            var userInputValidation = DataAnnotationsValidator.Validate(UserInput);
            var userValidation = DataAnnotationsValidator.Validate(UserInput.User);

            if (userInputValidation.IsValid && userValidation.IsValid)
            {
                return true;
            }

            UserDialogHelper.Warn(userInputValidation
                .AddRange(userValidation.ValidationErrors)
                .ConsolidatedMessage, LocalizationSource.RemoteTranslation);

            return false;
        }

        private async Task SaveUser()
        {
            if (!ValidateInput())
            {
                return;
            }

            // The list-changed message is sent before navigating back, so subscribers can refresh
            // the employee list. If CreateOrUpdateUser throws, neither the message nor the
            // navigation happens.
            await SetBusyAsync(async () =>
            {
                await _userAppService.CreateOrUpdateUser(UserInput);
                MessagingCenter.Send(this, "UserListChanged");
                await NavigationService.GoBackAsync();
            }, LocalTranslationHelper.Localize("SavingWithThreeDot"));
        }

        /// <summary>
        /// Opens the device dialer with a tel: URI for the company mobile number; a null or empty
        /// number does nothing.
        /// </summary>
        private async Task CallUser()
        {
            try
            {
                if (!string.IsNullOrEmpty(Model.CompanyMobilePhone))
                {
                    await Launcher.OpenAsync(new Uri("tel:" + Model.CompanyMobilePhone));
                }
            }
            catch (Exception ex)
            {
                // Ops, phone navigation is not supported on the device
            }
        }

        /// <summary>
        /// Same pattern as CallUser, using a mailto: URI for the company email; any launcher
        /// failure is swallowed.
        /// </summary>
        private async Task MailUser()
        {
            try
            {
                if (!string.IsNullOrEmpty(Model.CompanyEmail))
                {
                    await Launcher.OpenAsync(new Uri("mailto:" + Model.CompanyEmail));
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The documents popup opens only when the login result's function list contains the given
        /// function id; otherwise the command does nothing. The popup receives the employee id as a
        /// string.
        /// </summary>
        private async Task OpenDocumentPage()
        {
            try
            {
                if (_accessTokenManager.ResultLogin.FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b839")))
                {
                    var popUpPage = new EmployeesDocumentsView(Model.IdEmployees.ToString());
                    await PopupNavigation.Instance.PushAsync(popUpPage);
                }

            }
            catch (Exception ex)
            {
            }
        }

        private async Task UnlockUser()
        {
        }

        private async Task DeleteUser()
        {
        }

        private Item _selectedItem;
        private bool _isExpanded;

        /// <summary>
        /// Moves the highlight: the previously selected item returns to regular weight and its
        /// default family, and the new one becomes bold. Either side may be null; for example, the
        /// first selection has no previous item to reset. No change notification is raised for
        /// SelectedItem itself, because the items notify their own font changes.
        /// </summary>
        public Item SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (_selectedItem != null)
                {
                    _selectedItem.FontAttributes = FontAttributes.None;
                    _selectedItem.FontFamily = "AvenirNext-DemiBold";
                }
                if (value != null)
                {
                    value.FontAttributes = FontAttributes.Bold;
                    value.FontFamily = "AvenirNext-Bold";
                }

                _selectedItem = value;
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        /// <summary>
        /// Bindable list entry whose font weight and family notify the view when they change, which
        /// lets SelectedItem restyle entries in place. Title does not notify, so later changes to
        /// it are not pushed to the view.
        /// </summary>
        public sealed class Item : BindableObject
        {
            public string Title { get; set; }

            private FontAttributes _fontAttributes;
            public FontAttributes FontAttributes
            {
                get { return _fontAttributes; }
                set { _fontAttributes = value; OnPropertyChanged("FontAttributes"); }
            }
            public string FontFamily
            {
                get { return _fontFamily; }
                set { _fontFamily = value; OnPropertyChanged("FontFamily"); }
            }

            /// <summary>
            /// The initial family matches the one SelectedItem restores on deselection, so a
            /// deselected item looks the same as one that was never selected.
            /// </summary>
            private string _fontFamily = "AvenirNext-DemiBold";
        }
    }
}
