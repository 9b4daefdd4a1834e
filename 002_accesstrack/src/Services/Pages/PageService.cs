using System;
using System.Threading.Tasks;
using access.track.Core.Dependency;
using access.track.ViewModels.Base;
using Abp.Dependency;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace access.track.Services.Pages
{
    /// <summary>
    /// Creates pages through the container (their view model comes with them, by
    /// ViewManager.AutoWireViewModel) and hands the view model the navigation parameter.
    /// </summary>
    public class PageService : IPageService, ISingletonDependency
    {
        public Page MainPage
        {
            get => Application.Current.MainPage;
            set => Application.Current.MainPage = value;
        }

        public async Task<Page> CreatePage(Type viewType, object navigationParameter)
        {
            var page = (Page)DependencyResolver.Resolve(viewType);

            if (page.BindingContext is XamarinViewModel viewModel)
            {
                await viewModel.InitializeAsync(navigationParameter);
            }

            return page;
        }

        public async Task<PopupPage> CreatePopUpPage(Type viewType, object navigationParameter)
        {
            return (PopupPage)await CreatePage(viewType, navigationParameter);
        }
    }
}
