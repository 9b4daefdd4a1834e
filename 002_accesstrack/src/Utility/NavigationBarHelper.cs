using access.track.Enums;
using Xamarin.Forms;

namespace access.track.Utility
{
    public static class NavigationBarHelper
    {
        /// <summary>
        /// Hides the navigation bar of the page, on phones and tablets alike.
        /// </summary>
        public static void HideNavigation(Page page, INavigation navigation, string controlPrefix, MobileStatus status)
        {
            NavigationPage.SetHasNavigationBar(page, false);
        }
    }
}
