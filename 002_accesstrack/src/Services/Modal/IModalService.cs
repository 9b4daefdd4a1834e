/*
 * Shows a page modally, either a page or a view type with a parameter, and closes the top one.
 */
using System.Threading.Tasks;
using access.track.Views;
using Xamarin.Forms;

namespace access.track.Services.Modal
{
    public interface IModalService
    {
        Task ShowModalAsync(Page page);

        Task ShowModalAsync<TView>(object navigationParameter) where TView : IXamarinView;

        Task<Page> CloseModalAsync();
    }
}
