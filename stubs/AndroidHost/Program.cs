// Stand-in for Android's part in running the app (the system starting the Android head of 003_access): the
// application is created, MainActivity is created, started and resumed on the main thread, whose loop then
// keeps running. Lines typed on standard input: "tag <text>" brings an NFC tag holding one NDEF text record
// near the device; "back" presses the back button; "home" leaves the app and opens it again; "night yes|no"
// switches the system's night mode. The program ends when the activity is closed.
using System;
using System.Threading;
using access.track;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Host;
using Android.Nfc;
using Android.OS;
using Android.Runtime;

namespace AndroidHost
{
    public static class Program
    {
        static readonly Instrumentation instrumentation = new Instrumentation();

        public static MainApplication Application { get; private set; }

        public static MainActivity Activity { get; private set; }

        public static void Main()
        {
            new Thread(ReadCommands) { IsBackground = true }.Start();
            Run(exitOnClose: true);
        }

        // The app's start on the calling thread, which becomes its main thread; returns only when the loop
        // ends (with exitOnClose, once the activity is destroyed).
        public static void Run(bool exitOnClose = false)
        {
            Looper.PrepareMainLooper();
            new Handler(Looper.MainLooper).Post(() =>
            {
                Application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                instrumentation.CallApplicationOnCreate(Application);
                if (exitOnClose) Application.RegisterActivityLifecycleCallbacks(new QuitWhenDestroyed());
                Activity = (MainActivity)instrumentation.NewActivity(typeof(MainActivity), Application, new Intent(Intent.ActionMain));
                instrumentation.CallActivityOnCreate(Activity, null);
                instrumentation.CallActivityOnStart(Activity);
                instrumentation.CallActivityOnResume(Activity);
            });
            Looper.Loop();
        }

        // A tag with one NDEF text record comes near the device: the system hands its intent to the activity.
        public static void Tag(string text) => new Handler(Looper.MainLooper).Post(() =>
        {
            var id = new byte[7];
            Random.Shared.NextBytes(id);
            var intent = NfcAdapter.TagDiscovered(new Tag(id, new NdefMessage(NdefRecord.CreateTextRecord("en", text))));
            if (intent != null) instrumentation.CallActivityOnNewIntent(Activity, intent);
        });

        // The back key, which is also a user interaction.
        public static void Back() => new Handler(Looper.MainLooper).Post(() =>
        {
            Activity.OnUserInteraction();
            Activity.OnBackPressed();
        });

        // The user leaves the app for the home screen and opens it again: the activity is paused and stopped,
        // then started and resumed.
        public static void Home() => new Handler(Looper.MainLooper).Post(() =>
        {
            instrumentation.CallActivityOnPause(Activity);
            instrumentation.CallActivityOnStop(Activity);
            instrumentation.CallActivityOnStart(Activity);
            instrumentation.CallActivityOnResume(Activity);
        });

        // The system's night mode is switched: the device's configuration changes and, as the activity
        // declares UiMode among its ConfigurationChanges, it gets OnConfigurationChanged instead of being
        // recreated.
        public static void NightMode(bool night) => new Handler(Looper.MainLooper).Post(() =>
        {
            var configuration = DeviceSettings.Configuration;
            configuration.UiMode = (configuration.UiMode & ~UiMode.NightMask) | (night ? UiMode.NightYes : UiMode.NightNo);
            Activity.OnConfigurationChanged(configuration);
        });

        static void ReadCommands()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.StartsWith("tag ")) Tag(line.Substring(4));
                else if (line.Trim() == "back") Back();
                else if (line.Trim() == "home") Home();
                else if (line.StartsWith("night ")) NightMode(line.Substring(6).Trim() == "yes");
                else Console.Error.WriteLine("commands: tag <text> | back | home | night yes|no");
            }
        }

        sealed class QuitWhenDestroyed : Java.Lang.Object, Android.App.Application.IActivityLifecycleCallbacks
        {
            public void OnActivityDestroyed(Activity activity) => Looper.MainLooper.Quit();
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) { }
            public void OnActivityPaused(Activity activity) { }
            public void OnActivityResumed(Activity activity) { }
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
            public void OnActivityStarted(Activity activity) { }
            public void OnActivityStopped(Activity activity) { }
        }
    }
}
