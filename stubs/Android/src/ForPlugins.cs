// Stand-in for the Android device (Mono.Android), the part used by the plugin stand-ins in stubs/:
// what the device's GPS, camera and storage hold, as settings a test may set.
using System;
using System.Globalization;

namespace Android.Host
{
    public static class DeviceContent
    {
        static string Setting(string name)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? null : value;
        }

        // The GPS fix, "latitude,longitude" with a dot for decimals: the setting ANDROID_POSITION.
        // Null (no fix) when unset or when the location switch is off.
        public static string Position { get; set; } = Setting("ANDROID_POSITION");

        public static (double Latitude, double Longitude)? Fix
        {
            get
            {
                var parts = Position?.Split(',');
                if (!DeviceSettings.LocationEnabled || parts?.Length != 2) return null;
                return (double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
            }
        }

        // What the camera sees: the files of the folder ANDROID_CAMERA_FOLDER; none = no camera.
        public static string CameraFolder { get; set; } = Setting("ANDROID_CAMERA_FOLDER");

        // The files the user can pick: those of the folder ANDROID_FILES_FOLDER.
        public static string FilesFolder { get; set; } = Setting("ANDROID_FILES_FOLDER");
    }
}
