// Stand-in for the Android part of Xamarin.Forms (Xamarin.Forms.Platform.Android): Forms.Init, the
// FormsAppCompatActivity that hosts the Forms application, and ContextExtensions. Pages are not drawn:
// each page that appears is one line on the screen (Android.Host.Screen), and alerts are written out and
// answered there.
using System;
using System.Linq;
using Android.Host;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        static readonly object alertSubscriber = new object();
        static bool alertsShown;

        public static global::Android.Content.Context Context { get; private set; }

        public static void SetFlags(params string[] flags) => Device.SetFlags(flags);

        public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
        {
            Context = activity;
            Device.SetIdiom(TargetIdiom.Phone);
            Device.Info = new Platform.Android.HeadlessDeviceInfo();
            Device.PlatformServices = new Platform.Android.HeadlessPlatformServices();
            Ticker.SetDefault(new Platform.Android.LooperTicker());
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new Platform.Android.SystemResourcesProvider());
            DependencyService.RegisterSingleton<IDeserializer>(new Platform.Android.PropertiesDeserializer());
            if (alertsShown) return;
            alertsShown = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(alertSubscriber, "Xamarin.SendAlert", (page, alert) =>
            {
                var accepted = alert.Accept != null && DeviceSettings.AcceptAlerts;
                Screen.Show($"alert: {alert.Title}: {alert.Message} -> {(accepted ? alert.Accept : alert.Cancel)}");
                global::Android.OS.Looper.MainLooper.Enqueue(() => alert.SetResult(accepted), TimeSpan.Zero);
            });
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::AndroidX.AppCompat.App.AppCompatActivity
    {
        Application application;
        PageScreen screen;
        bool started;
        bool sleeping;

        protected FormsAppCompatActivity() { }

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.Current = application;
            screen = new PageScreen(application);
            if (IsResumed) screen.Show();
        }

        protected internal override void OnStart()
        {
            base.OnStart();
            if (application == null || started) return;
            started = true;
            application.SendStart();
        }

        protected internal override void OnResume()
        {
            base.OnResume();
            screen?.Show();
            if (!sleeping) return;
            sleeping = false;
            application.SendResume();
        }

        protected internal override void OnPause()
        {
            base.OnPause();
            if (application == null) return;
            sleeping = true;
            application.SendSleep();
        }

        // The back button goes to the top modal page, else to the main page (a navigation page pops, a
        // flyout closes); when no page takes it, the activity's back finishes the activity.
        public override void OnBackPressed()
        {
            var mainPage = application?.MainPage;
            if (mainPage != null)
            {
                var modal = mainPage.Navigation.ModalStack.LastOrDefault();
                if (modal != null)
                {
                    if (!modal.SendBackButtonPressed()) mainPage.Navigation.PopModalAsync();
                    return;
                }
                if (mainPage.SendBackButtonPressed()) return;
            }
            base.OnBackPressed();
        }
    }

    public static class ContextExtensions
    {
        // The activity the context is, or null (an application context is no activity).
        public static global::Android.App.Activity GetActivity(this global::Android.Content.Context context)
            => context as global::Android.App.Activity;
    }
}
