// Stand-in for Xamarin.Essentials: the launcher. The opened URI is shown on this host's screen
// (Android.Host.Screen), which keeps it.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            if (uri == null)
                throw new ArgumentNullException(nameof(uri));
            global::Android.Host.Screen.Show($"open: {uri}");
            return Task.CompletedTask;
        }
    }
}
