using System.Linq;
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Services;
using access.track.Services.Navigation;
using access.track.Services.Storage;
using access.track.ViewModels;
using access.track.ViewModels.Base;
using access.track.Views;
using Abp.Dependency;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace access.track
{
    public partial class App : Application
    {
        /// <summary>
        /// True while the system file picker is open: the inactivity time-out leaves the page alone.
        /// </summary>
        public static bool openFiles;

        /// <summary>
        /// Milliseconds without user interaction before BackPageOnInactivity (0 = never), from
        /// the login information's application settings.
        /// </summary>
        public static double InactivityTimeOut =>
            IocManager.Instance.IsRegistered<IApplicationContext>()
                ? DependencyResolver.Resolve<IApplicationContext>().LoginInfo?.Application?.InactivityTimeOut ?? 0
                : 0;

        /// <summary>
        /// Restores the stored session and settings, then shows the first page once it is known
        /// whether the server answers.
        /// </summary>
        public App()
        {
            InitializeComponent();

            RestoreSession();
            ThemeService.Instance.Initialize();

            AsyncRunner.Run(StartAsync());
        }

        /// <summary>
        /// Closes the popups and, in the canteen or task-management mode, goes back to the mode's
        /// login page; in normal mode the detail goes back to its root. Nothing happens while the
        /// file picker is open.
        /// </summary>
        public static async Task BackPageOnInactivity()
        {
            if (openFiles)
            {
                return;
            }

            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAllAsync();
            }

            var application = DependencyResolver.Resolve<IApplicationContext>().LoginInfo?.Application;
            var navigationService = DependencyResolver.Resolve<INavigationService>();

            if (application?.CanteenMode == true)
            {
                await SelectMenuEntryAsync(navigationService, typeof(LoginCanteenModeView));
            }
            else if (application?.TaskManagementMode == true)
            {
                await SelectMenuEntryAsync(navigationService, typeof(LoginTaskManagementView));
            }
            else if (MainMasterDetailPage?.Detail is NavigationPage detail)
            {
                await detail.PopToRootAsync();
            }
        }

        private static MasterDetailPage MainMasterDetailPage => Current?.MainPage as MasterDetailPage ?? (Current?.MainPage as NavigationPage)?.RootPage as MasterDetailPage;

        /// <summary>
        /// Selects the mode's entry in the menu, which opens its page and marks the entry; when that
        /// entry is already selected, its page is set again.
        /// </summary>
        private static async Task SelectMenuEntryAsync(INavigationService navigationService, System.Type viewType)
        {
            var menu = MainMasterDetailPage?.BindingContext as MainViewModel;
            var entry = menu?.MenuItems?.FirstOrDefault(item => item.ViewType == viewType);
            if (entry != null && entry != menu.SelectedMenuItem)
            {
                menu.SelectedMenuItem = entry;
            }
            else
            {
                await navigationService.SetDetailPageAsync(viewType);
            }
        }

        public static void ExitApplication()
        {
            DependencyService.Get<IDeviceOrientationService>()?.closeApplication();
        }

        private static void RestoreSession()
        {
            var dataStorageService = DependencyResolver.Resolve<IDataStorageService>();
            var applicationContext = DependencyResolver.Resolve<IApplicationContext>();

            var apiUrl = dataStorageService.RetrieveCurrentApiUrlFromStorage();
            if (!string.IsNullOrEmpty(apiUrl))
            {
                ApiUrlConfig.BaseUrl = apiUrl;
            }

            DependencyResolver.Resolve<IAccessTokenManager>().ResultLogin = dataStorageService.RetrieveResultLogin();

            var loginInfo = dataStorageService.RetrieveLoginInfo();
            if (loginInfo != null)
            {
                applicationContext.SetLoginInfo(loginInfo);
                ThemeService.Instance.UpdateThemeColors(loginInfo.Application?.IsDarkTheme ?? false);
            }

            applicationContext.CurrentSector = dataStorageService.RetrieveCurrentSectorFromStorage();
        }

        private static async Task StartAsync()
        {
            var online = await Utils.CheckIfApiIsWorking();

            if (online && DependencyResolver.Resolve<IAccessTokenManager>().ResultLogin?.UserDto != null)
            {
                await UserConfigurationManager.GetIfNeedsAsync();
            }

            await DependencyResolver.Resolve<INavigationService>().InitializeAsync(!online);
        }
    }
}
