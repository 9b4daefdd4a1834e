/*
 * Contract for app navigation: starting online or offline, replacing the main page, showing detail
 * pages by view type, going back, and tracking the current page type.
 */
using System;
using System.Threading.Tasks;
using access.track.Views;
using Xamarin.Forms;

namespace access.track.Services.Navigation
{
    public interface INavigationService
    {
        Task InitializeAsync(bool offline);
        Task SetMainPage<TView>(object navigationParameter = null, bool clearNavigationHistory = false) where TView : IXamarinView;
        Task SetDetailPageAsync(Type viewType, object navigationParameter = null, bool pushToStack = false);
        Task<Page> GoBackAsync();
        Type currentPageType { get; set; }
    }
}
