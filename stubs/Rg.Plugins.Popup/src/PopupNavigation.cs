// Stand-in for Rg.Plugins.Popup: the popup stack. A pushed popup joins the application (as the
// app's own pages do) and appears; a popped one disappears and leaves it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }

        Task PushAsync(PopupPage page, bool animate = true);

        Task PopAsync(bool animate = true);

        Task PopAllAsync(bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();

        public static Task PopAllAsync(bool animate = true) => Instance.PopAllAsync(animate);
    }

    internal sealed class PopupNavigationImpl : IPopupNavigation
    {
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (_stack) return _stack.ToList(); }
        }

        /// <summary>
        /// The animate argument is ignored here and in both pop methods, so a popup appears and
        /// leaves at once. The real Rg.Plugins.Popup plays the page's appearing or disappearing
        /// animation when animate is true.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));

            lock (_stack)
            {
                if (_stack.Contains(page))
                    throw new InvalidOperationException("The page is already on the popup stack.");
                _stack.Add(page);
            }

            return Device.InvokeOnMainThreadAsync(() =>
            {
                page.Parent = Application.Current;
                page.SendAppearing();
            });
        }

        public Task PopAsync(bool animate = true)
        {
            PopupPage page;
            lock (_stack)
            {
                if (_stack.Count == 0)
                    throw new InvalidOperationException("No page in the popup stack.");
                page = _stack[_stack.Count - 1];
                _stack.RemoveAt(_stack.Count - 1);
            }

            return Device.InvokeOnMainThreadAsync(() => Remove(page));
        }

        public Task PopAllAsync(bool animate = true)
        {
            List<PopupPage> pages;
            lock (_stack)
            {
                if (_stack.Count == 0)
                    throw new InvalidOperationException("No page in the popup stack.");
                pages = Enumerable.Reverse(_stack).ToList();
                _stack.Clear();
            }

            return Device.InvokeOnMainThreadAsync(() => pages.ForEach(Remove));
        }

        private static void Remove(PopupPage page)
        {
            page.SendDisappearing();
            page.Parent = null;
        }
    }
}
