// Stand-in for Xamarin.Essentials: the app's version, read from the assembly of the running
// Forms application (the entry assembly before there is one).
using System.Reflection;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        public static string CurrentVersion
        {
            get
            {
                var app = Application.Current?.GetType().Assembly ?? Assembly.GetEntryAssembly();
                var version = app?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
                    ?? app?.GetName().Version?.ToString() ?? "";
                var metadata = version.IndexOf('+');
                return metadata < 0 ? version : version.Substring(0, metadata);
            }
        }
    }
}
