/*
 * Shows and closes modal pages on the app's main page, which is read from the page service on
 * every call. The generic overload first builds the page from a view type and a navigation
 * parameter.
 */
using System.Threading.Tasks;
using access.track.Services.Pages;
using access.track.Views;
using Abp.Dependency;
using Xamarin.Forms;

namespace access.track.Services.Modal
{
    public class ModalService : IModalService, ISingletonDependency
    {
        private readonly IPageService _pageService;

        public ModalService(IPageService pageService)
        {
            _pageService = pageService;
        }

        public async Task ShowModalAsync(Page page)
        {
            var currentPage = _pageService.MainPage;

            // If the main page is not a NavigationPage, nothing is pushed and the task still
            // completes without error.
            if (currentPage is NavigationPage navigationPage)
            {
                await navigationPage.Navigation.PushModalAsync(page);
            }
        }

        public async Task ShowModalAsync<TView>(object navigationParameter) where TView : IXamarinView
        {
            var page = await this._pageService.CreatePage(typeof(TView), navigationParameter);

            await ShowModalAsync(page);
        }

        public async Task<Page> CloseModalAsync()
        {
            var currentPage = _pageService.MainPage;

            if (currentPage is NavigationPage navigationPage)
            {
                return await navigationPage.Navigation.PopModalAsync();
            }

            // Null means nothing was popped because the main page is not a NavigationPage.
            return null;
        }
    }
}
