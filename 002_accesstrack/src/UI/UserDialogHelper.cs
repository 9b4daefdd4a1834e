using System;
using System.Threading.Tasks;
using access.track.Localization;
using Acr.UserDialogs;

namespace access.track.UI
{
    public static class UserDialogHelper
    {
        /// <summary>
        /// Shows the loading dialog while func runs; it is hidden also when func throws.
        /// </summary>
        public static async Task SetBusyAsync(Func<Task> func, string loadingMessage = null)
        {
            UserDialogs.Instance.ShowLoading(loadingMessage ?? LocalTranslationHelper.Localize("Loading"), MaskType.Black);
            try
            {
                await func();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// An alert titled Warning with the message localized from the given source.
        /// </summary>
        public static void Warn(string message, LocalizationSource source)
        {
            UserDialogs.Instance.Alert(L.Localize(message, source), LocalTranslationHelper.Localize("Warning"), LocalTranslationHelper.Localize("Ok"));
        }
    }
}
