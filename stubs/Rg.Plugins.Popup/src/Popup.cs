// Stand-in for Rg.Plugins.Popup: the Android entry points (Init, and the back button, which
// closes the top popup before the activity sees it).
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        // Nothing to prepare headless: popups are kept by PopupNavigation.
        public static void Init(global::Android.Content.Context context)
        {
        }

        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                PopupNavigation.Instance.PopAsync();
                return true;
            }

            backPressedHandler?.Invoke();
            return false;
        }
    }
}
