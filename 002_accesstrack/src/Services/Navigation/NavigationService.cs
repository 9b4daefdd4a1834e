using System;
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.Services.Pages;
using access.track.Views;
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Services.Navigation
{
    /// <summary>
    /// The main page is a NavigationPage: its root is the login page, the main page (a
    /// MasterDetailPage whose Detail is a NavigationPage of its own) or the offline attendance page.
    /// </summary>
    public class NavigationService : INavigationService, ISingletonDependency
    {
        private readonly IPageService _pageService;
        private readonly IAccessTokenManager _accessTokenManager;

        public NavigationService(IPageService pageService, IAccessTokenManager accessTokenManager)
        {
            _pageService = pageService;
            _accessTokenManager = accessTokenManager;
        }

        public Type currentPageType { get; set; }

        /// <summary>
        /// Offline with a stored login: the offline attendance page; online with a login: the
        /// main page; otherwise, or while the login still needs the code or a new password, the login page.
        /// The history is cleared.
        /// </summary>
        public async Task InitializeAsync(bool offline)
        {
            var user = _accessTokenManager.ResultLogin?.UserDto;
            var loggedIn = user != null && !user.Need2FA && !user.ChangePasswordNextLogin;

            if (offline && loggedIn)
            {
                await SetMainPage<AttendanceOfflineView>(null, true);
            }
            else if (!offline && loggedIn)
            {
                await SetMainPage<MainView>(null, true);
            }
            else
            {
                await SetMainPage<LoginView>(null, true);
            }
        }

        /// <summary>
        /// The page is pushed on the current main NavigationPage; it becomes the root of a new one
        /// when the history is cleared, when there is no NavigationPage yet, and for the main page.
        /// </summary>
        public async Task SetMainPage<TView>(object navigationParameter = null, bool clearNavigationHistory = false) where TView : IXamarinView
        {
            var page = await _pageService.CreatePage(typeof(TView), navigationParameter);

            if (!clearNavigationHistory && !(page is MasterDetailPage) && _pageService.MainPage is NavigationPage navigationPage)
            {
                await navigationPage.PushAsync(page);
            }
            else
            {
                _pageService.MainPage = new NavigationPage(page);
            }

            currentPageType = typeof(TView);
        }

        /// <summary>
        /// Shows the page in the main page's Detail: as its new root, or pushed on its stack.
        /// Without a main page the page is pushed on the main NavigationPage.
        /// </summary>
        public async Task SetDetailPageAsync(Type viewType, object navigationParameter = null, bool pushToStack = false)
        {
            var page = await _pageService.CreatePage(viewType, navigationParameter);
            var masterDetailPage = GetMasterDetailPage();

            if (masterDetailPage == null)
            {
                await ((NavigationPage)_pageService.MainPage).PushAsync(page);
            }
            else if (pushToStack && masterDetailPage.Detail is NavigationPage detailNavigationPage)
            {
                await detailNavigationPage.PushAsync(page);
                masterDetailPage.IsPresented = false;
            }
            else
            {
                masterDetailPage.Detail = new NavigationPage(page);
                masterDetailPage.IsPresented = false;
            }

            currentPageType = viewType;
        }

        /// <summary>
        /// Pops the top page of the main NavigationPage, or else of the Detail; null when there is
        /// nothing to go back to.
        /// </summary>
        public async Task<Page> GoBackAsync()
        {
            Page popped = null;

            if (_pageService.MainPage is NavigationPage navigationPage && navigationPage.Navigation.NavigationStack.Count > 1)
            {
                popped = await navigationPage.PopAsync();
            }
            else if (GetMasterDetailPage()?.Detail is NavigationPage detailNavigationPage && detailNavigationPage.Navigation.NavigationStack.Count > 1)
            {
                popped = await detailNavigationPage.PopAsync();
            }

            currentPageType = GetCurrentPage()?.GetType();
            return popped;
        }

        private MasterDetailPage GetMasterDetailPage()
        {
            var mainPage = _pageService.MainPage;
            return mainPage as MasterDetailPage ?? (mainPage as NavigationPage)?.RootPage as MasterDetailPage;
        }

        private Page GetCurrentPage()
        {
            var page = (_pageService.MainPage as NavigationPage)?.CurrentPage ?? _pageService.MainPage;
            if (page is MasterDetailPage masterDetailPage)
            {
                page = (masterDetailPage.Detail as NavigationPage)?.CurrentPage ?? masterDetailPage.Detail;
            }

            return page;
        }
    }
}
