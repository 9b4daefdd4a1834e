using access.track.Localization.Resources;

namespace access.track.Localization
{
    /// <summary>
    /// Texts from the app's own LocalTranslation.resx.
    /// </summary>
    public static class LocalTranslationHelper
    {
        /// <summary>
        /// Returns the key itself when the resource holds no text for it.
        /// </summary>
        public static string Localize(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }

            return LocalTranslation.ResourceManager.GetString(key, LocalTranslation.Culture) ?? key;
        }
    }
}
