/*
 * Android-side implementation of IDeviceOrientationService, registered with the Xamarin.Forms
 * DependencyService by the assembly attribute so shared code can resolve it. Each query works from
 * the application context rather than a specific activity. It reads runtime permission state and
 * the GPS provider, opens the system location settings screen and closes the app's activity stack.
 * Failures to start an activity are logged and shown as a short toast rather than thrown.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using access.track;
using Android.Content;
using Android.Locations;
using Android.OS;
using AndroidX.Core.Content;
using Android;
using System.Threading.Tasks;
using access.track.Services;

[assembly: Dependency(typeof(GpsDependencyService))]
namespace access.track
{
    internal class GpsDependencyService : IDeviceOrientationService
    {
        private readonly string[] LocationPermissions = new string[] { Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation };

        /// <summary>
        /// Passed to RequestPermissions in IsCameraPermissionEnabled.
        /// </summary>
        private readonly string[] CameraPermissions = new string[] { Manifest.Permission.Camera };

        public bool IsLocationServiceEnabled()
        {
            LocationManager mgr = (LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
            // All three conditions must hold, so a device with location permissions granted but
            // the GPS provider switched off reports false, even if network location is available.
            return (ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted &&
                ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.AccessCoarseLocation) == Android.Content.PM.Permission.Granted &&
                mgr.IsProviderEnabled(LocationManager.GpsProvider));
        }

        public bool IsStorageReadEnabled()
        {
            // Below API 33 the answer depends only on the ReadExternalStorage grant. For example,
            // API 30 without the grant falls through both checks and returns false.
            if ((ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.ReadExternalStorage) == Android.Content.PM.Permission.Granted && (int)Build.VERSION.SdkInt < 33))
            {
                return true;
            }
            // From API 33 on, the method returns true without checking any permission.
            if ((int)Build.VERSION.SdkInt >= 33)
            {
                return true;
            }
            return false;
        }

        public async Task GetVersionCode()
        {
        }

        public bool IsCameraPermissionEnabled()
        {
            // Only when camera permission is already granted does it issue the request and return
            // true. When not granted it returns false without requesting anything.
            if (ContextCompat.CheckSelfPermission(Android.App.Application.Context, Android.Manifest.Permission.Camera) == Android.Content.PM.Permission.Granted)
            {
                try
                {
                    Android.Content.Context context = Android.App.Application.Context;
                    // GetActivity may yield null, in which case no request is made but the method
                    // still returns true.
                    context.GetActivity()?.RequestPermissions(CameraPermissions, 0);

                    return true;
                }
                catch (ActivityNotFoundException ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    // The toast uses the application context because no activity reference is held
                    // here.
                    Android.Widget.Toast.MakeText(Android.App.Application.Context, "Erro: Aplicação necessita de acesso á câmera do seu dispositivo!", Android.Widget.ToastLength.Short).Show();
                }
            }
            return false;
        }

        public async Task OpenSettings()
        {
            // Opens the system location source settings screen.
            var settingsIntent = new Android.Content.Intent(Android.Provider.Settings.ActionLocationSourceSettings);
            // NewTask is needed because the activity is started from the application context,
            // which has no task of its own.
            settingsIntent.SetFlags(ActivityFlags.MultipleTask | ActivityFlags.NewTask);

            try
            {
                Android.App.Application.Context.StartActivity(settingsIntent);
            }
            catch (ActivityNotFoundException ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                Android.Widget.Toast.MakeText(Android.App.Application.Context, "Error: Gps Activity", Android.Widget.ToastLength.Short).Show();
            }
        }

        public void closeApplication()
        {
            // Forms.Context is assumed to be an Activity, so the cast throws if it is not.
            // FinishAffinity closes this activity and every activity below it in the same task.
            var activity = (Android.App.Activity)Forms.Context;
            activity.FinishAffinity();
        }
    }
}
