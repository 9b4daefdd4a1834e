// Stand-in for Plugin.Permissions (Android part): the activity hands it permission results.
// The project asks for no permission through this plugin, so no request waits for a result.
using Android.Content.PM;

namespace Plugin.Permissions
{
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
