/*
 * Builds pages and popup pages from a view type and navigation parameter, and holds the main page.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace access.track.Services.Pages
{
    public interface IPageService
    {
        Task<Page> CreatePage(System.Type viewType, object navigationParameter);
        Task<PopupPage> CreatePopUpPage(System.Type viewType, object navigationParameter);
        Page MainPage { get; set; }
    }
}
