/*
 * Drives the app's main master/detail shell from the logged-in session held by the access token
 * manager. On the first page appearance it fills the user's display name, the about text, the
 * mailbox flag, the photo address and the permission-filtered navigation menu, in that order.
 * Picking a menu item, through the command or the SelectedMenuItem setter, leaves that item as the
 * only selected one, hides the master pane and swaps the detail page to the item's view. A
 * language-change message rebuilds the menu, and the profile-photo command loads the current
 * employee's record and opens its details page.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Authorization.Users.Profile;
using access.track.Core.Threading;
using access.track.Extensions;
using access.track.Localization;
using access.track.Dalbevia;
using access.track.Models.NavigationMenu;
using access.track.ViewModels.Base;
using access.track.Views;
using FFImageLoading;
using MvvmHelpers;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Services;
using time.track.logic.Dtos;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace access.track.ViewModels
{
    public class MainViewModel : XamarinViewModel
    {
        #region :: Private Vars Declaration ::-------------------------------------------------
        private readonly IProfileAppService _profileAppService;
        private readonly ProxyProfileControllerService _profileControllerService;
        private readonly IApplicationContext _applicationContext;
        private readonly IAccessTokenManager _accessTokenManager;
        private readonly Services.Account.IAccountService _accountService;
        private readonly Services.Navigation.INavigationService _navigationService;
        private readonly access.track.Dalbevia.IEmployeesAppService _employeesAppService;
        #endregion

        #region :: Constructors Declaration ::-------------------------------------------------
        private const string ApplicationName = "time.track Mobile";
        private ImageSource _photo;
        /// <summary>
        /// Guards PageAppearing so setup runs once per instance; it becomes true only after the
        /// menu is built, so an early return leaves it false and the next appearance tries again.
        /// </summary>
        private bool _isInitialized;
        private string _userNameAndSurname;
        private bool _showMasterPage;
        private string _applicationInfo;
        private bool _taskModuleSelected;
        private bool _mailBoxRole;
        private ObservableRangeCollection<NavigationMenuItem> _menuItems;
        private NavigationMenuItem _selectedMenuItem;
        private string _poweredByLabel;

        /// <summary>
        /// Expression-bodied command properties build a new command object on every read.
        /// </summary>
        public ICommand PageAppearingCommand => AsyncCommand.Create(PageAppearing);

        public ICommand MailBoxCommand => access.track.Commands.HttpRequestCommand.Create(MailBox);
        
        // Commands for menu items
        public ICommand ShowProfilePhotoCommand => AsyncCommand.Create(GotoEmployeeDetailsAsync);
        public ICommand LogoutCommand => AsyncCommand.Create(_accountService.LogoutAsync);
        /// <summary>
        /// Takes an object parameter; anything that is not a NavigationMenuItem is ignored by
        /// OnMenuItemSelected.
        /// </summary>
        public ICommand MenuItemSelectedCommand => new Command<object>(OnMenuItemSelected);

        /// <summary>
        /// Set in PageAppearing from the login's function list, not from granted permissions.
        /// </summary>
        public bool MailBoxRole
        {
            get { return _mailBoxRole; }
            set { _mailBoxRole = value; RaisePropertyChanged(() => MailBoxRole); }
        }

        public MainViewModel(IProfileAppService profileAppService,
                             ProxyProfileControllerService profileControllerService,
                             IApplicationContext applicationContext,
                             IAccessTokenManager accessTokenManager,
                             Services.Navigation.INavigationService navigationService,
                             access.track.Dalbevia.IEmployeesAppService employeesAppService,
                             Services.Account.IAccountService accountService)
        {
            _profileAppService = profileAppService;
            _profileControllerService = profileControllerService;
            _applicationContext = applicationContext;
            _accessTokenManager = accessTokenManager;
            _navigationService = navigationService;
            _employeesAppService = employeesAppService;
            _accountService = accountService;
            _isInitialized = false;

            // Default footer text, kept for every account except the one matched below.
            _poweredByLabel = "time.track Mobile - Powered by dalbevia";
            // Only the exact, case-sensitive username "dalbevia" replaces the label with the
            // client name.
            if(_accessTokenManager.ResultLogin.UserDto.Username.Equals("dalbevia"))
            {
                _poweredByLabel = "Client: " + _accessTokenManager.ResultLogin.UserDto.Client;
            }
            
            // Subscribing here, not in PageAppearing, lets a language change rebuild the menu even
            // before the first appearance.
            WatchLanguageChanges();
        }
        #endregion

        #region :: Methods Declaration ::------------------------------------------------------

        /// <summary>
        /// Each call pushes a new popup instance onto the popup stack.
        /// </summary>
        private async Task MailBox()
        {
            MailBoxView popUpPage = new MailBoxView();
            await PopupNavigation.Instance.PushAsync(popUpPage);
        }
        
        private async Task PageAppearing()
        {
            // Later appearances, such as returning from a detail page, skip the whole setup.
            if (_isInitialized)
                return;

            // Without ParametersDto the session is treated as incomplete; nothing is set and
            // _isInitialized stays false.
            if(_accessTokenManager.ResultLogin.ParametersDto == null)
                return;
            
            // Falls back to Username when Name is null or empty; for example, Name "" and Username
            // "user1" shows "user1".
            UserNameAndSurname = string.IsNullOrEmpty(_accessTokenManager.ResultLogin.UserDto.Name) == true ? _accessTokenManager.ResultLogin.UserDto.Username : _accessTokenManager.ResultLogin.UserDto.Name;
            SetApplicationInfo();

            // The flag is true when any function entry carries this fixed id, and false for an
            // empty list.
            MailBoxRole = _accessTokenManager.ResultLogin.FunctionDtoList.Any(x => x.IdFunctions == Guid.Parse("6ed1555a-481d-41e7-aee1-a5eea3c4b700"));

            // The placeholder is set before the await below so the page has an image while the
            // remote address is worked out; typeof(MainViewModel) locates the assembly that holds
            // the embedded resource.
            Photo = ImageSource.FromResource(access.track.UI.Assets.AssetsHelper.ProfileImagePlaceholderNamespace, typeof(MainViewModel));
            
            //Get Picture from API
            await GetUserPhoto();
            
            BuildMenuItems();
            _isInitialized = true;
        }

        /// <summary>
        /// Clears every item's flag first so only one item shows as selected; the SelectedMenuItem
        /// setter then navigates only if the item differs from the current one.
        /// </summary>
        private void OnMenuItemSelected(object selectedItem)
        {
            var navigationMenuItem = selectedItem as NavigationMenuItem;
            if (navigationMenuItem != null)
            {
                foreach (var item in MenuItems)
                    item.IsSelected = false;

                navigationMenuItem.IsSelected = true;
                SelectedMenuItem = navigationMenuItem;
            }
        }

        /// <summary>
        /// Set the application info on About popup
        /// </summary>
        private void SetApplicationInfo()
        {
            // Builds three lines, client in brackets, app name with version, then the credit;
            // client "C1" and version "1.4" give "[C1]" on the first line and "v1.4" on the
            // second.
            ApplicationInfo = "[" + _accessTokenManager.ResultLogin.UserDto.Client + "]\ntime.track Mobile v" + VersionTracking.CurrentVersion + " \nPowered by dalbevia";
        }

        #endregion

        #region :: Properties Declaration ::---------------------------------------------------

        public string UserNameAndSurname
        {
            get { return _userNameAndSurname; }
            set { _userNameAndSurname = value; RaisePropertyChanged(() => UserNameAndSurname); }
        }

        public string ApplicationInfo
        {
            get
            {
                return _applicationInfo;
            }
            set
            {
                _applicationInfo = value;
                RaisePropertyChanged(() => ApplicationInfo);
            }
        }

        public string PoweredByLabel
        {
            get
            {
                return _poweredByLabel;
            }
            set
            {
                _poweredByLabel = value;
                RaisePropertyChanged(() => PoweredByLabel);
            }
        }

        public bool TaskModuleSelected
        {
            get
            {
                return _taskModuleSelected;
            }
            set
            {
                _taskModuleSelected = value;
                RaisePropertyChanged(() => TaskModuleSelected);
            }
        }
        /// <summary>
        /// Returns -1 while the menu has not been built, which tells it apart from an empty menu
        /// (0); BuildMenuItems raises its change notice because nothing else does.
        /// </summary>
        public int MenuItemsCount => MenuItems?.Count ?? -1;

        public ImageSource Photo
        {
            get => _photo;
            set { _photo = value;  RaisePropertyChanged(() => Photo); }
        }
        Uri _photoUri;
        /// <summary>
        /// Sets PhotoUri and writes the same address back into the session's UserDto; the Photo
        /// image source is not changed here.
        /// </summary>
        private async Task GetUserPhoto()
        {
            try
            {
                try
                {
                    // Find current user info in EmployeeList
                    var currentUser = _accessTokenManager.ResultLogin.EmployeeList
                        .Where(x => x.IdEmployees.Equals(_accessTokenManager.ResultLogin.UserDto.IdEmployees))
                        .FirstOrDefault();

                    // A missing employee match or a null photo both become "", which takes the
                    // default-image branch.
                    string photo = currentUser?.Photo ?? "";
                    string client = _accessTokenManager.ResultLogin.UserDto.Client ?? "";
                    string portalUrl = _accessTokenManager.ResultLogin.UserDto.PortalUrl ?? "http://portal.example/";
                    string finalUrl;

                    // The two default file names are matched case-insensitively; they and an empty
                    // value all map to the single default image address.
                    if (photo.Equals("defaultMen.gif", StringComparison.OrdinalIgnoreCase) || 
                        photo.Equals("defaultWomen.gif", StringComparison.OrdinalIgnoreCase) ||
                        string.IsNullOrEmpty(photo))
                    {
                        finalUrl = "http://portal.example/images/defaultMen.gif";
                    }
                    else
                    {
                        // Padrão dalbevia: portalUrl + images/pictures/{client}/{Photo}
                        if (!portalUrl.EndsWith("/")) portalUrl += "/";
                        finalUrl = portalUrl + "images/pictures/" + client + "/" + photo;
                    }

                    // Storing it on the session makes the address available to other code reading
                    // UserDto.
                    _accessTokenManager.ResultLogin.UserDto.PhotoUri = new Uri(finalUrl);
                    PhotoUri = _accessTokenManager.ResultLogin.UserDto.PhotoUri;
                }
                catch
                {                
                    // Reached when, for example, the Uri constructor throws on a malformed portal
                    // address; the default address is stored on the session instead.
                    _accessTokenManager.ResultLogin.UserDto.PhotoUri = new Uri("http://portal.example/images/defaultMen.gif");
                }

                // Reads the session value back, so PhotoUri ends up as either the built address or
                // the default one.
                PhotoUri = _accessTokenManager.ResultLogin.UserDto.PhotoUri;
            }
            catch (Exception)
            {
                // Last fallback if even reading the session fails; the session itself is left
                // untouched.
                PhotoUri = new Uri("http://portal.example/images/defaultMen.gif");
            }
        }

        /// <summary>
        /// A null file is a no-op. On Android a crop modal is shown and calls OnCropCompleted when
        /// done; other platforms pass the whole file straight to OnCropCompleted without cropping.
        /// </summary>
        private async Task CropImageIfNeedsAsync(MediaFile photo)
        {
            if (photo == null)
            {
                return;
            }

            if (Device.RuntimePlatform == "Android")
            {
                var cropModalView = new CropView(photo.Path, OnCropCompleted,
                    LocalTranslationHelper.Localize("Ok"), LocalTranslationHelper.Localize("Rotate"), LocalTranslationHelper.Localize("Cancel"));
                await ModalService.ShowModalAsync(cropModalView);
            }
            else
            {
                byte[] bytes = File.ReadAllBytes(photo.Path);
                string fileName = Path.GetFileName(photo.Path);
                await OnCropCompleted(bytes, fileName);
            }
        }

        /// <summary>
        /// Null bytes end the flow without resizing; fileName is not used.
        /// </summary>
        private async Task OnCropCompleted(byte[] croppedImageBytes, string fileName)
        {
            if (croppedImageBytes == null)
            {
                return;
            }

            await ResizeImageAsync(croppedImageBytes);
        }

        /// <summary>
        /// LoadStream expects a stream factory, so the bytes are wrapped in an already-completed
        /// task; the image is then down-sampled toward width by height (256 by 256 by default) and
        /// encoded as JPEG at quality 80.
        /// </summary>
        private async static Task<Stream> ResizeImageAsync(byte[] imageBytes, int width = 256, int height = 256)
        {
            var imageAsJpg = await ImageService.Instance
                                         .LoadStream(token =>
                                                     {
                                                         var tcs = new TaskCompletionSource<Stream>();
                                                         tcs.TrySetResult(new MemoryStream(imageBytes));
                                                         return tcs.Task;
                                                     })
                                         .DownSample(width, height)
                                         .AsJPGStreamAsync(80);
            return imageAsJpg;
        }

        private async Task GotoEmployeeDetailsAsync()
        {
            try
            {
                // The fetch and navigation run inside SetBusyAsync; any exception from either is
                // caught below and no page opens.
                await SetBusyAsync(async () =>
                {
                    // Obter detalhes do funcionário logado
                    var employee = await _employeesAppService.GetEmployeeById(_accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString(), _accessTokenManager.ResultLogin.UserDto.Client);

                    // The id is overwritten with the session's id in string form, so the details
                    // page gets the same id that was used for the lookup.
                    employee.idEmployees = _accessTokenManager.ResultLogin.UserDto.IdEmployees.ToString();

                    // Navigate to the employee details page
                    await NavigationService.SetDetailPageAsync(typeof(EmployeesDetailView), employee);

                });

            }
            catch (Exception e)
            {

            }
        }

        private void WatchLanguageChanges()
        {
            // Each "LanguagesChanged" message sent by MySettingsViewModel recreates the menu items
            // from the menu provider.
            MessagingCenter.Instance.SubscribeSafe<MySettingsViewModel>(this, "LanguagesChanged", (sender) => {
                BuildMenuItems();
            });
        }
        #endregion


        //Menus
        public void BuildMenuItems()
        {
            // The menu provider is resolved on every call and returns a new collection, which
            // replaces MenuItems as a whole.
            var permissions = _applicationContext.Configuration.Auth.GrantedPermissions;
            MenuItems = Core.Dependency.DependencyResolver.Resolve<Services.Navigation.IMenuProvider>().GetAuthorizedMenuItems(permissions);
            RaisePropertyChanged(() => MenuItemsCount);
        }

        public ObservableRangeCollection<NavigationMenuItem> MenuItems
        {
            get
            {
                return _menuItems;
            }
            set
            {
                _menuItems = value;
                RaisePropertyChanged(() => MenuItems);
            }
        }

        public NavigationMenuItem SelectedMenuItem
        {
            get { return _selectedMenuItem; }
            set
            {
                // Assigning the current item again does nothing, so it neither navigates nor
                // raises a change.
                if (_selectedMenuItem != value)
                {
                    // Needs MenuItems to be built already; a null collection throws here.
                    foreach (var mission in MenuItems)
                        mission.IsSelected = false;

                    _selectedMenuItem = value;

                    if (_selectedMenuItem != null)
                    {
                        _selectedMenuItem.IsSelected = true;
                        // A setter cannot await, so the navigation task is handed to
                        // AsyncRunner.Run and the setter returns before navigation finishes.
                        AsyncRunner.Run(NavigateToMenuAsync(_selectedMenuItem));
                    }

                    // Setting null clears every flag and raises the change without navigating.
                    RaisePropertyChanged(() => SelectedMenuItem);
                }
            }
        }

        public bool ShowMasterPage
        {
            get => _showMasterPage;
            set { _showMasterPage = value; RaisePropertyChanged(() => ShowMasterPage); }
        }

        public Uri PhotoUri
        {
            get { return _photoUri; }
            set
            {
                _photoUri = value;
                RaisePropertyChanged(() => PhotoUri);
            }
        }

        void ClearSelectedMenu() { MenuItems.ForEach(m => m.IsSelected = false); }

        async Task NavigateToMenuAsync(NavigationMenuItem newNavigationMenu)
        {
            // Closes the master pane before the detail page is replaced.
            ShowMasterPage = false;
            
            // Uses the SelectedMenuItem property rather than the argument; on the setter path both
            // are the same object.
            SelectedMenuItem.IsSelected = true;

            //Navigate to Page
            await NavigationService.SetDetailPageAsync(newNavigationMenu.ViewType, _selectedMenuItem.NavigationParameter, false);            
        }

      
    }
}
