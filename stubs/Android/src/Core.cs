// Stand-in for Android's core types (Mono.Android): the host's Context, Activity, Application, Bundle and Intent,
// with the Java, runtime, OS, content, view and widget types around them. Device state (permission grants,
// the location switch, the configuration) comes from Android.Host.DeviceSettings.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Host;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Object() { }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }

        /// <summary>
        /// A new wrapper comes back on each read here, and its Name is the .NET full type name
        /// rather than the Java class name Android reports for the type.
        /// </summary>
        public Class Class => new Class(GetType());

        /// <summary>
        /// Releases nothing here, and the handle constructor above ignores its arguments; on
        /// Android, Dispose frees the object's JNI reference.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class Class : Object
    {
        internal Class(Type type) { Type = type; }

        internal Type Type { get; }

        public string Name => Type.FullName;
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
        DoNotRegister = 16,
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        // The ids in the Resource class are the final ones here: there are no library ids to remap.
        public static void UpdateIdValues() { }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessNotificationPolicy = "android.permission.ACCESS_NOTIFICATION_POLICY";
            public const string SystemAlertWindow = "android.permission.SYSTEM_ALERT_WINDOW";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
            public const string Camera = "android.permission.CAMERA";
        }
    }
}

namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
        public const string LocationService = "location";

        public Context() { }

        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        static readonly Android.Locations.LocationManager locationManager = new Android.Locations.LocationManager();
        static readonly Android.Content.PM.PackageManager packageManager = new Android.Content.PM.PackageManager();

        /// <summary>
        /// Only the location service is known here; Android returns a manager for each service name
        /// it defines.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
            => name == LocationService ? locationManager : null;

        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission)
            => DeviceSettings.IsGranted(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;

        public virtual Android.Content.PM.PackageManager PackageManager => packageManager;

        public virtual Android.Content.Res.Resources Resources => new Android.Content.Res.Resources(DeviceSettings.Configuration);

        // The system opens the intent's screen; here the screen shows which one.
        public virtual void StartActivity(Intent intent)
        {
            // Never fails here; Android throws ActivityNotFoundException when no activity matches
            // the intent.
            Screen.Show($"activity: {intent.Action ?? intent.Component?.Name}");
        }
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }

        public Intent(string action) { Action = action; }

        public Intent(Context packageContext, Java.Lang.Class cls) { Component = cls; }

        public Intent(Intent o)
        {
            Action = o.Action;
            DataString = o.DataString;
            Component = o.Component;
            Flags = o.Flags;
            foreach (var extra in o.extras) extras[extra.Key] = extra.Value;
        }

        public string Action { get; set; }

        public string DataString { get; private set; }

        public ActivityFlags Flags { get; private set; }

        internal Java.Lang.Class Component { get; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, Android.OS.IParcelable value) { extras[name] = value; return this; }

        public Intent PutExtra(string name, Android.OS.IParcelable[] value) { extras[name] = value; return this; }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;

        public Android.OS.IParcelable GetParcelableExtra(string name)
            => extras.TryGetValue(name, out var value) ? value as Android.OS.IParcelable : null;

        public Android.OS.IParcelable[] GetParcelableArrayExtra(string name)
            => extras.TryGetValue(name, out var value) ? value as Android.OS.IParcelable[] : null;
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { }

        public void AddDataType(string type)
        {
            // Only a missing slash fails here, with FormatException; Android throws
            // IntentFilter.MalformedMimeTypeException, also when the slash is the first or last
            // character.
            if (!type.Contains('/')) throw new FormatException($"Malformed MIME type: {type}");
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        MultipleTask = 0x08000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        UiMode = 0x200,
        ScreenSize = 0x400,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureLocationGps = "android.hardware.location.gps";
        public const string FeatureNfc = "android.hardware.nfc";

        public virtual bool HasSystemFeature(string name) => DeviceSettings.Features.Contains(name);
    }
}

namespace Android.Content.Res
{
    [Flags]
    public enum UiMode
    {
        NightUndefined = 0,
        TypeMask = 0x0F,
        TypeNormal = 0x01,
        NightNo = 0x10,
        NightYes = 0x20,
        NightMask = 0x30,
    }

    public class Configuration : Java.Lang.Object
    {
        public UiMode UiMode { get; set; }
    }

    public class Resources : Java.Lang.Object
    {
        internal Resources(Configuration configuration) { Configuration = configuration; }

        public Configuration Configuration { get; }
    }
}

namespace Android.OS
{
    public interface IParcelable
    {
    }

    public sealed class Bundle : Java.Lang.Object
    {
    }

    public sealed class Message : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        M = 23,
        S = 31,
        Tiramisu = 33,
        UpsideDownCake = 34,
    }

    public static class Build
    {
        /// <summary>
        /// SdkInt below is settable here so a test can change the API level; on Android it is
        /// read-only.
        /// </summary>
        public static class VERSION
        {
            // The device's API level: the setting ANDROID_SDK_INT, else 33.
            public static BuildVersionCodes SdkInt { get; set; } =
                (BuildVersionCodes)(int.TryParse(Environment.GetEnvironmentVariable("ANDROID_SDK_INT"), out var sdk) ? sdk : 33);
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        readonly ICallback callback;

        public Handler(Looper looper) { this.looper = looper; }

        // Bound to the calling thread's looper, as on Android.
        public Handler(ICallback callback)
        {
            looper = Looper.MyLooper() ?? throw new InvalidOperationException("Can't create handler inside thread that has not called Looper.prepare()");
            this.callback = callback;
        }

        public bool Post(Action action) => looper.Enqueue(action, TimeSpan.Zero);

        public interface ICallback
        {
            bool HandleMessage(Message msg);
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool Exported { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataMimeType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    public partial class Activity : Android.Content.Context
    {
        readonly Android.Views.Window window = new Android.Views.Window();

        internal bool IsResumed { get; set; }

        public Android.App.Application Application { get; internal set; }

        public virtual Android.Content.Intent Intent { get; set; }

        public virtual Android.Views.Window Window => window;

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed { get; internal set; }

        // The base methods tell the application's lifecycle callbacks, as Android's do.
        protected internal virtual void OnCreate(Android.OS.Bundle savedInstanceState)
            => Application?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));

        /// <summary>
        /// Nothing checks here that an override calls these base methods; Android throws
        /// SuperNotCalledException when one does not.
        /// </summary>
        protected internal virtual void OnStart() => Application?.Dispatch(c => c.OnActivityStarted(this));

        protected internal virtual void OnResume() => Application?.Dispatch(c => c.OnActivityResumed(this));

        protected internal virtual void OnPause() => Application?.Dispatch(c => c.OnActivityPaused(this));

        protected internal virtual void OnStop() => Application?.Dispatch(c => c.OnActivityStopped(this));

        protected internal virtual void OnDestroy() => Application?.Dispatch(c => c.OnActivityDestroyed(this));

        protected internal virtual void OnNewIntent(Android.Content.Intent intent) { }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        public virtual void OnBackPressed() => Finish();

        public virtual void OnUserInteraction() { }

        // Nothing is drawn here, so the theme changes nothing on the screen.
        public virtual void SetTheme(int resid) { }

        public void RunOnUiThread(Action action)
        {
            if (Android.OS.Looper.MainLooper.IsCurrentThread) action();
            else Android.OS.Looper.MainLooper.Enqueue(action, TimeSpan.Zero);
        }

        // The system shows its permission dialog; the user's answer (DeviceSettings.GrantRequests) is
        // kept as the grant and comes back through OnRequestPermissionsResult on the main thread.
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            // Any permission can be granted here and a negative request code passes; Android
            // refuses permissions the manifest does not declare and throws for a request code
            // below zero.
            DeviceSettings.PermissionRequests.Add(permissions);
            var missing = permissions.Where(p => !DeviceSettings.IsGranted(p)).ToArray();
            if (missing.Length > 0)
                Screen.Show($"permission: {string.Join(", ", missing)} -> {(DeviceSettings.GrantRequests ? "allow" : "deny")}");
            Android.OS.Looper.MainLooper.Enqueue(() =>
            {
                if (DeviceSettings.GrantRequests)
                    foreach (var permission in missing) DeviceSettings.Grant(permission);
                OnRequestPermissionsResult(requestCode, permissions, permissions.Select(CheckSelfPermission).ToArray());
            }, TimeSpan.Zero);
        }

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Android.OS.Looper.MainLooper.Enqueue(() => new Instrumentation().Destroy(this), TimeSpan.Zero);
        }

        /// <summary>
        /// Finishes only this activity here; Android also finishes the activities below it in the
        /// task that share its affinity.
        /// </summary>
        public virtual void FinishAffinity() => Finish();
    }

    public partial class Application : Android.Content.Context
    {
        readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public Application() { }

        public Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // The application context, set when the system creates the application.
        public static Android.Content.Context Context { get; internal set; }

        public virtual void OnCreate() { }

        public virtual void OnTerminate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Add(callback);

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Remove(callback);

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            foreach (var callback in callbacks.ToList()) call(callback);
        }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Android.OS.Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            /// <summary>
            /// Never called here, since nothing saves instance state; Android calls it when an
            /// activity saves its state.
            /// </summary>
            void OnActivitySaveInstanceState(Activity activity, Android.OS.Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Mutable = 0x02000000,
        Immutable = 0x04000000,
        UpdateCurrent = 0x08000000,
        CancelCurrent = 0x10000000,
        NoCreate = 0x20000000,
        OneShot = 0x40000000,
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Android.Content.Intent intent) { Intent = intent; }

        internal Android.Content.Intent Intent { get; }

        /// <summary>
        /// The request code and flags are ignored and a new intent always comes back; Android
        /// returns null for NoCreate when no match exists and, for apps targeting API 31 or above,
        /// throws unless Mutable or Immutable is given.
        /// </summary>
        public static PendingIntent GetActivity(Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags)
            => new PendingIntent(intent);
    }

    // The system's calls into the application and its activities, as Android's instrumentation makes them.
    // They run on the main thread.
    public class Instrumentation : Java.Lang.Object
    {
        public void CallApplicationOnCreate(Application app)
        {
            Application.Context = app;
            app.OnCreate();
        }

        public Activity NewActivity(Type activityType, Application application, Android.Content.Intent intent)
        {
            var activity = (Activity)System.Activator.CreateInstance(activityType);
            activity.Application = application;
            activity.Intent = intent;
            return activity;
        }

        public void CallActivityOnCreate(Activity activity, Android.OS.Bundle icicle) => activity.OnCreate(icicle);

        public void CallActivityOnStart(Activity activity) => activity.OnStart();

        public void CallActivityOnResume(Activity activity)
        {
            activity.OnResume();
            activity.IsResumed = true;
        }

        public void CallActivityOnPause(Activity activity)
        {
            activity.IsResumed = false;
            activity.OnPause();
        }

        public void CallActivityOnStop(Activity activity) => activity.OnStop();

        public void CallActivityOnDestroy(Activity activity)
        {
            activity.OnDestroy();
            activity.IsDestroyed = true;
        }

        // A new intent for a running single-top activity: paused while it is delivered when it was resumed.
        public void CallActivityOnNewIntent(Activity activity, Android.Content.Intent intent)
        {
            var resumed = activity.IsResumed;
            if (resumed) CallActivityOnPause(activity);
            activity.OnNewIntent(intent);
            if (resumed) CallActivityOnResume(activity);
        }

        // A finishing activity is paused, stopped and destroyed.
        internal void Destroy(Activity activity)
        {
            if (activity.IsDestroyed) return;
            if (activity.IsResumed) CallActivityOnPause(activity);
            CallActivityOnStop(activity);
            CallActivityOnDestroy(activity);
        }
    }
}

namespace Android.Views
{
    public enum WindowFeatures
    {
        ActionBar = 8,
    }

    public class Window : Java.Lang.Object
    {
        public View DecorView { get; } = new View();

        /// <summary>
        /// Always true here; Android throws when a feature is requested after content has been
        /// added to the window.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
    }

    public class View : Java.Lang.Object
    {
        // Nothing is drawn here, so there is nothing to redraw.
        public virtual void Invalidate() { }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        /// <summary>
        /// The duration is ignored here; Android keeps a long toast on screen longer than a short
        /// one.
        /// </summary>
        public static Toast MakeText(Android.Content.Context context, string text, ToastLength duration) => new Toast(text);

        public virtual void Show() => Screen.Show($"toast: {text}");
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }

        public static Color Red => new Color(unchecked((int)0xFFFF0000));

        public static implicit operator int(Color color) => color.argb;
    }
}

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        internal LocationManager() { }

        // The device's location switch turns every provider on or off.
        public virtual bool IsProviderEnabled(string provider)
            => DeviceSettings.LocationEnabled && (provider == GpsProvider || provider == NetworkProvider);
    }
}

namespace Android.Provider
{
    public class Settings : Java.Lang.Object
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
    }
}
