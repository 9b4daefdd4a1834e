/*
 * Localize falls back step by step. LocalizeRemote yields null whenever the application context is
 * unregistered or carries no localization values, and only then is LocalTranslationHelper asked.
 */
using System.Linq;
using access.track.ApiClient;
using Abp.Dependency;

namespace access.track.Localization
{
    /// <summary>
    /// Texts from the server's user configuration (localization values of every source), then from
    /// the app's own resource, then the key itself.
    /// </summary>
    public static class L
    {
        public static string Localize(string key)
        {
            return Localize(key, LocalizationSource.RemoteTranslation);
        }

        public static string Localize(string key, LocalizationSource source)
        {
            // Null or empty keys come back unchanged.
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }

            // Passing LocalizationSource.LocalTranslation skips the server texts entirely.
            if (source == LocalizationSource.RemoteTranslation)
            {
                var remote = LocalizeRemote(key);
                if (remote != null)
                {
                    return remote;
                }
            }

            return LocalTranslationHelper.Localize(key);
        }

        /// <summary>
        /// "Employees".LocalizeWithParantheses(3) gives "Employees (3)".
        /// </summary>
        public static string LocalizeWithParantheses(this string key, int value)
        {
            return $"{Localize(key)} ({value})";
        }

        private static string LocalizeRemote(string key)
        {
            if (!IocManager.Instance.IsRegistered<IApplicationContext>())
            {
                return null;
            }

            var values = IocManager.Instance.Resolve<IApplicationContext>().Configuration?.Localization?.Values;
            if (values == null)
            {
                return null;
            }

            // Sources are searched in the dictionary's enumeration order, and the first one
            // holding the key wins. If that source maps the key to null, later sources are not
            // tried and the local resource answers instead.
            return values.Values
                .Where(source => source != null && source.ContainsKey(key))
                .Select(source => source[key])
                .FirstOrDefault();
        }
    }
}
