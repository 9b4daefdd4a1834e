// Stand-in for the Android device itself: its settings (data folder, API level in Build.VERSION, locale, answers to
// permission dialogs and alerts, location and NFC switches, night mode) and its screen, which is standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content.Res;

namespace Android.Host
{
    public static class DeviceSettings
    {
        static string Setting(string name, string fallback)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        // The app's data folder: the setting ACCESS_TRACK_DATA.
        public static string DataFolder { get; set; } = Setting("ACCESS_TRACK_DATA",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "access.track"));

        public static HashSet<string> Features { get; } = new HashSet<string>
        {
            Android.Content.PM.PackageManager.FeatureLocationGps,
            Android.Content.PM.PackageManager.FeatureNfc,
        };

        // The location switch: ANDROID_LOCATION=off turns it off.
        public static bool LocationEnabled { get; set; } = Setting("ANDROID_LOCATION", "on") != "off";

        // The NFC switch: ANDROID_NFC=off turns it off.
        public static bool NfcEnabled { get; set; } = Setting("ANDROID_NFC", "on") != "off";

        // The user's answer to permission dialogs: ANDROID_PERMISSION_ANSWER=deny denies them.
        public static bool GrantRequests { get; set; } = Setting("ANDROID_PERMISSION_ANSWER", "allow") != "deny";

        // The user's answer to alerts: ANDROID_ALERT_ANSWER=cancel takes the cancel button.
        public static bool AcceptAlerts { get; set; } = Setting("ANDROID_ALERT_ANSWER", "accept") != "cancel";

        // The device's locale: ANDROID_LOCALE (pt-PT by default, the seed client's language).
        public static CultureInfo Locale { get; set; } = new CultureInfo(Setting("ANDROID_LOCALE", "pt-PT"));

        // The device configuration: ANDROID_NIGHT_MODE=yes starts in night mode.
        public static Configuration Configuration { get; } = new Configuration
        {
            UiMode = UiMode.TypeNormal | (Setting("ANDROID_NIGHT_MODE", "no") == "yes" ? UiMode.NightYes : UiMode.NightNo),
        };

        // Every permission request made, in order.
        public static List<string[]> PermissionRequests { get; } = new List<string[]>();

        // Grants are kept in the data folder, as Android keeps them for an installed app; ANDROID_GRANTED
        // (comma separated) grants permissions from the start.
        static readonly object grantsGate = new object();
        static string grantsFolder;
        static HashSet<string> grants;

        static string GrantsFile => Path.Combine(DataFolder, "granted-permissions");

        static HashSet<string> Grants
        {
            get
            {
                if (grants == null || grantsFolder != DataFolder)
                {
                    grantsFolder = DataFolder;
                    grants = new HashSet<string>(Setting("ANDROID_GRANTED", "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
                    if (File.Exists(GrantsFile)) grants.UnionWith(File.ReadAllLines(GrantsFile));
                }
                return grants;
            }
        }

        public static bool IsGranted(string permission)
        {
            lock (grantsGate) return Grants.Contains(permission);
        }

        public static void Grant(string permission)
        {
            lock (grantsGate)
            {
                if (!Grants.Add(permission)) return;
                Directory.CreateDirectory(DataFolder);
                File.WriteAllLines(GrantsFile, Grants.OrderBy(p => p));
            }
        }
    }

    // What the user sees: one line per page, alert, toast, dialog and notification, on standard output.
    public static class Screen
    {
        static readonly List<string> lines = new List<string>();

        public static IReadOnlyList<string> Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        public static void Show(string line)
        {
            lock (lines) lines.Add(line);
            Console.WriteLine(line);
        }
    }
}
