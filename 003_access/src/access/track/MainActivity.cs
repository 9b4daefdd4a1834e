/*
 * Single Android activity hosting the Xamarin.Forms App. OnCreate picks the light or dark theme,
 * initializes the plugins and the Abp module tree, and loads App. Permissions are requested on
 * each start, and the results are routed to Xamarin.Essentials and Plugin.Permissions. While the
 * activity is in the foreground it claims NFC tags through foreground dispatch. Incoming tag
 * intents are delivered to the NFC plugin, and a fallback also parses the first NDEF text record
 * and broadcasts it through MessagingCenter. A one-shot inactivity timer is restarted on every
 * user interaction and on resume, and stopped in OnStop. When it elapses, App.BackPageOnInactivity
 * runs on the main thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Nfc.Tech;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Plugin.CurrentActivity;
using ImageCircle.Forms.Plugin.Droid;
using FFImageLoading.Forms.Platform;
using access.track;
using access.track.Core.Exception;
using Rg.Plugins.Popup;
using Plugin.LocalNotification;
using Plugin.LocalNotification.AndroidOption;
using Android;
using Android.Nfc;
using Plugin.NFC;
using access.track.Services;
using ZXing.Mobile;

namespace access.track
{
    /// <summary>
    /// LaunchMode.SingleTop makes NFC and notification intents that arrive while this activity is
    /// on top go to OnNewIntent instead of creating a second instance. Listing UiMode in
    /// ConfigurationChanges keeps the activity alive on a light/dark switch and routes that switch
    /// to OnConfigurationChanged.
    /// </summary>
    [Activity(Label = "access.track.Mobile", Icon = "@drawable/icon", MainLauncher = false, Exported = true, LaunchMode = LaunchMode.SingleTop,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.UiMode)]
    [IntentFilter(new[] { NfcAdapter.ActionNdefDiscovered }, Categories = new[] { Intent.CategoryDefault }, DataMimeType = "text/plain")]
    [IntentFilter(new[] { NfcAdapter.ActionTagDiscovered }, Categories = new[] { Intent.CategoryDefault })]
    public class MainActivity : FormsAppCompatActivity
    {
        // Request codes passed to RequestPermissions. Both notification requests in OnStart use
        // code 1.
        const int RequestLocationId = 0;

        const int RequestNotificationId = 1;

        const int RequestStorageId = 2;
        public static double DISCONNECT_TIMEOUT = 30000; //30 sec

        // Location permissions requested in OnStart when the device reports a GPS feature.
        readonly string[] Permissions =
        {
            Manifest.Permission.AccessCoarseLocation,
            Manifest.Permission.AccessFineLocation
        };

        // Requested together on API levels below 33, or on later levels once PostNotifications is
        // granted.
        readonly string[] NotificationPermissions =
        {
            Manifest.Permission.AccessNotificationPolicy,
            Manifest.Permission.SystemAlertWindow
        };
        readonly string[] PostNotificationPermissions =
        {
            Manifest.Permission.PostNotifications
        };

        // WriteExternalStorage only takes part in the OnStart check below API 33.
        readonly string[] StoragePermissions =
        {
            Manifest.Permission.ReadExternalStorage,
            Manifest.Permission.WriteExternalStorage
        };

        // --- NFC foreground dispatch support ---
        NfcAdapter nfcAdapter;
        // Created lazily on the first OnResume and reused on later resumes.
        PendingIntent nfcPendingIntent;
        IntentFilter[] nfcIntentFilters;
        string[][] nfcTechLists;
        // --- End NFC ---

        public Android.OS.Handler disconnectHandler;
        // Disposes any running timer first, so only one inactivity timer exists at a time. A value
        // of App.InactivityTimeOut at or below zero leaves no timer running. With 60000,
        // App.BackPageOnInactivity runs 60 seconds after the last call, unless another call
        // restarts the countdown.
        public void resetDisconnectTimer()
        {
            stopDisconnectTimer();

            if (App.InactivityTimeOut > 0)
            {
                inactivityTimer = new System.Threading.Timer(
                    async (object state) =>
                    {
                        // The timer callback runs on a thread-pool thread, so navigation is
                        // marshalled to the main thread.
                        await MainThread.InvokeOnMainThreadAsync(async () => await App.BackPageOnInactivity());
                    },
                    null, TimeSpan.FromMilliseconds(App.InactivityTimeOut), System.Threading.Timeout.InfiniteTimeSpan);
            }
        }

        // Calling this when no timer is running does nothing. After disposal the field is set to
        // null so the next reset starts cleanly.
        public void stopDisconnectTimer()
        {
            if (inactivityTimer != null)
            {
                inactivityTimer.Dispose();
                inactivityTimer = null;
            }
        }

        // Shared by resetDisconnectTimer, stopDisconnectTimer, OnStop, OnResume and
        // OnUserInteraction.
        private System.Threading.Timer inactivityTimer;

        // Handler callback that reports every message as handled without acting on it.
        public class MyHandlerICallback : Java.Lang.Object, Android.OS.Handler.ICallback
        {

            private MainActivity mainActivity;

            public MyHandlerICallback(MainActivity mainActivity)
            {
                //assign the parameter to a memeber wihch will have scope outside of the construcot. We can then use this mainActivity reference in the HandleMessage function
                this.mainActivity = mainActivity;
            }

            /// <summary>
            /// Constructor used by the Xamarin.Android runtime when it wraps an existing Java
            /// instance.
            /// </summary>
            protected MyHandlerICallback(IntPtr handle, JniHandleOwnership transfer)
                : base(handle, transfer)
            {
            }

            /// <summary>
            /// Returning true stops the Handler from passing the message on to its own
            /// handleMessage.
            /// </summary>
            public bool HandleMessage(Android.OS.Message msg)
            {
                return true;
            }
        }

        // Layout resources and the theme are set before base.OnCreate so they take effect when the
        // window is built. Essentials, Forms, the plugins and the Abp bootstrapper are all
        // initialized before LoadApplication constructs App.
        protected override void OnCreate(Bundle bundle)
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            // Respect the user's light/dark theme choice for native dialogs too.
            AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightFollowSystem;

            // Initialize the NFC Plugin
            CrossNFC.Init(this);

            // --- NFC foreground dispatch setup ---
            nfcAdapter = NfcAdapter.GetDefaultAdapter(this);
            // Any exception while building the filters is swallowed, which leaves nfcIntentFilters
            // and nfcTechLists null.
            try
            {
                var ndefFilter = new IntentFilter(NfcAdapter.ActionNdefDiscovered);
                // AddDataType can throw for a malformed MIME type. The filter is then kept without
                // a data type.
                try { ndefFilter.AddDataType("text/plain"); } catch { }
                var tagFilter = new IntentFilter(NfcAdapter.ActionTagDiscovered);
                var techFilter = new IntentFilter(NfcAdapter.ActionTechDiscovered);
                nfcIntentFilters = new IntentFilter[] { ndefFilter, techFilter, tagFilter };
                nfcTechLists = new string[][]
                {
                    new string[] { typeof(Ndef).Name },
                    new string[] { typeof(NfcA).Name },
                    new string[] { typeof(NfcB).Name },
                    new string[] { typeof(NfcF).Name },
                    new string[] { typeof(NfcV).Name },
                    new string[] { typeof(IsoDep).Name },
                    new string[] { typeof(MifareClassic).Name },
                    new string[] { typeof(MifareUltralight).Name },
                    new string[] { typeof(NdefFormatable).Name }
                };
            }
            catch { }
            // --- End NFC ---

            Window.RequestFeature(WindowFeatures.ActionBar);

            // The theme is chosen before base.OnCreate. ThemeService receives the same light or
            // dark flag so its colors match the native theme.
            if (IsNightMode())
            {
                SetTheme(Resource.Style.MainTheme_Dark);
                access.track.Services.ThemeService.Instance.UpdateThemeColors(true);
            }
            else
            {
                SetTheme(Resource.Style.MainTheme);
                access.track.Services.ThemeService.Instance.UpdateThemeColors(false);
            }

            base.OnCreate(bundle);

            // Forms flags must be set before Forms.Init runs.
            Forms.SetFlags("RadioButton_Experimental");

            // The handlers registered here and on the next line only log. An unhandled AppDomain
            // exception still ends the process.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;

            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

            Xamarin.Essentials.Platform.Init(this, bundle);
            Forms.Init(this, bundle);

            // Initialize the popup library
            Rg.Plugins.Popup.Popup.Init(this);

            // Gives CrossCurrentActivity this activity at startup. MainApplication keeps it
            // updated afterwards.
            CrossCurrentActivity.Current.Init(this, bundle);

            // Initialize ImageCircle
            ImageCircleRenderer.Init();

            // Initialize Circle Image
            CachedImageRenderer.Init(true);

            CachedImageRenderer.Init(true);

            // Handler whose callback consumes every message.
            disconnectHandler = new Android.OS.Handler(new MyHandlerICallback(this));

            // Notifications shown through LocalNotificationCenter must use this channel Id to get
            // the high importance, sound, lights and vibration settings.
            LocalNotificationCenter.CreateNotificationChannel(new NotificationChannelRequest
            {
                LightColor = new AndroidColor((int)Android.Graphics.Color.Red),
                Id = "time.track.Notification",
                Name = "time.track",
                LockScreenVisibility = AndroidVisibilityType.Public,
                EnableSound = true,
                EnableLights = true,
                ShowBadge = true,
                EnableVibration = true,
                Importance = AndroidImportance.High
            });
            // Handles a cold start from a tapped notification. Taps that arrive while the activity
            // is already running come through OnNewIntent instead.
            LocalNotificationCenter.NotifyNotificationTapped(this.Intent);

            MobileBarcodeScanner.Initialize(Application);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();

            // Initializes trackXamarinAndroidModule and the modules it depends on before App is
            // created.
            Abp.AbpBootstrapper.Create<trackXamarinAndroidModule>().Initialize();
            RunOnUiThread(() =>
            {
                LoadApplication(new App());
            });

            // Initialize cross-platform theme service
            access.track.Services.ThemeService.Instance.Initialize();
        }

        // UiMode packs several fields, so the night bits are masked out first. For example, 0x21 &
        // NightMask (0x30) gives 0x20, which equals NightYes, so the method returns true.
        private bool IsNightMode()
        {
            var mode = Resources.Configuration.UiMode & Android.Content.Res.UiMode.NightMask;
            return mode == Android.Content.Res.UiMode.NightYes;
        }

        // Called instead of recreating the activity because UiMode is listed in
        // ConfigurationChanges. The theme is decided from newConfig, since Resources may not yet
        // reflect the change.
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            if ((newConfig.UiMode & Android.Content.Res.UiMode.NightMask) == Android.Content.Res.UiMode.NightYes)
            {
                SetTheme(Resource.Style.MainTheme_Dark);
                access.track.Services.ThemeService.Instance.UpdateThemeColors(true);
                return;
            }
            SetTheme(Resource.Style.MainTheme);
            access.track.Services.ThemeService.Instance.UpdateThemeColors(false);
        }

        // Forwards each result to Xamarin.Essentials and Plugin.Permissions, so permission
        // requests awaited through either library complete.
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnNewIntent(Intent intent)
        {

            // Notifica se a aplicação for aberta por uma notificação local.
            LocalNotificationCenter.NotifyNotificationTapped(intent);

            // Log incoming NFC intents so we can inspect field/payload when debugging
            try
            {
                // Placeholders keep the log line readable when the intent, its action or its data
                // is null.
                var action = intent?.Action ?? "<null>";
                var data = intent?.DataString ?? "<null>";
                System.Diagnostics.Debug.WriteLine($"[NFC] OnNewIntent Action={action} Data={data}");

                // Only NFC actions go through the fallback parser. The surrounding empty catch
                // means a failure here never stops CrossNFC.OnNewIntent from receiving the intent.
                if (action == NfcAdapter.ActionNdefDiscovered || action == NfcAdapter.ActionTechDiscovered || action == NfcAdapter.ActionTagDiscovered)
                {
                    // Attempt a simple fallback: if the plugin didn't deliver a usable payload,
                    // try to extract the first NDEF text record and deliver via MessagingCenter.
                    TryFallbackProcessNfcIntent(intent);
                }
            }
            catch { }

            CrossNFC.OnNewIntent(intent);

            base.OnNewIntent(intent);
        }

        // Walks every NDEF message in the intent. The first record that parses to non-empty text
        // is sent once on "NFC_TAG_READ", with this activity as the sender, and the search stops
        // there. Subscribers must register with the <object, string> signature to receive it.
        private void TryFallbackProcessNfcIntent(Intent intent)
        {
            try
            {
                var messages = intent.GetParcelableArrayExtra(NfcAdapter.ExtraNdefMessages);
                if (messages != null && messages.Length > 0)
                {
                    foreach (var rawMsg in messages)
                    {
                        var ndefMsg = rawMsg as NdefMessage;
                        // Entries that are not NdefMessage instances are skipped.
                        if (ndefMsg == null) continue;
                        foreach (var record in ndefMsg.GetRecords())
                        {
                            var txt = TryParseTextRecord(record);
                            if (!string.IsNullOrEmpty(txt))
                            {
                                System.Diagnostics.Debug.WriteLine($"[NFC] Fallback parsed text: {txt}");
                                try
                                {
                                    Xamarin.Forms.MessagingCenter.Send<object, string>(this, "NFC_TAG_READ", txt);
                                }
                                catch { }
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"[NFC] Fallback error: {ex.Message}");
            }
        }

        // Accepts only well-known TNF records of the Text type, and returns null for anything else
        // or on any exception. In the first payload byte, bit 7 selects the encoding (UTF-8 when
        // clear) and the low six bits give the language code length; the text follows the code.
        // For example, payload 02 'e' 'n' 'H' 'i' gives UTF-8, a language length of 2, an offset
        // of 3 and a length of 2, so the result is "Hi".
        private string TryParseTextRecord(Android.Nfc.NdefRecord record)
        {
            try
            {
                if (record.Tnf == Android.Nfc.NdefRecord.TnfWellKnown)
                {
                    if (record.GetTypeInfo().SequenceEqual(Android.Nfc.NdefRecord.RtdText))
                    {
                        var payload = record.GetPayload();
                        if (payload == null || payload.Length == 0) return null;
                        byte status = payload[0];
                        var textEncoding = (status & 128) == 0 ? System.Text.Encoding.UTF8 : System.Text.Encoding.Unicode;
                        int languageCodeLength = status & 0x3F;
                        int textOffset = 1 + languageCodeLength;
                        int textLength = payload.Length - textOffset;
                        // If the language length exceeds the payload, textLength goes negative and
                        // GetString throws. The catch then yields null.
                        var text = textEncoding.GetString(payload, textOffset, textLength);
                        return text?.Trim();
                    }
                }
            }
            catch { }
            return null;
        }

        // Runs on every start, so permissions denied earlier are asked for again. All checks are
        // skipped below API 23, where permissions are granted at install time.
        protected override void OnStart()
        {
            base.OnStart();

            // Check for user Permissions
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                // The location request is made only on devices that report a GPS feature.
                if (PackageManager.HasSystemFeature(PackageManager.FeatureLocationGps))
                {
                    if (CheckSelfPermission(Manifest.Permission.AccessFineLocation) != (int)Android.Content.PM.Permission.Granted
                        || CheckSelfPermission(Manifest.Permission.AccessCoarseLocation) != (int)Android.Content.PM.Permission.Granted)
                    {
                        RequestPermissions(Permissions, MainActivity.RequestLocationId);
                    }
                }
                else
                {
                    Console.WriteLine("Location permissions already granted or device dont have GPS");
                }

                // On Android 13+ these wait until notifications are allowed: the overlay can't be
                // granted through a request, and a pending request drops the ones made after it.
                if ((CheckSelfPermission(Manifest.Permission.AccessNotificationPolicy) != (int)Android.Content.PM.Permission.Granted
                || CheckSelfPermission(Manifest.Permission.SystemAlertWindow) != (int)Android.Content.PM.Permission.Granted)
                && ((int)Build.VERSION.SdkInt < 33 || CheckSelfPermission(Manifest.Permission.PostNotifications) == (int)Android.Content.PM.Permission.Granted))
                {
                    RequestPermissions(NotificationPermissions, MainActivity.RequestNotificationId);
                }
                else
                {
                    Console.WriteLine("Notification policy/overlay permissions already granted.");
                }

                // Android 13+ now requires runtime notification permission for visible system notifications.
                if ((int)Build.VERSION.SdkInt >= 33)
                {
                    if (CheckSelfPermission(Manifest.Permission.PostNotifications) != (int)Android.Content.PM.Permission.Granted)
                    {
                        // Shares request code 1 with the notification policy request.
                        RequestPermissions(PostNotificationPermissions, MainActivity.RequestNotificationId);
                    }
                    else
                    {
                        Console.WriteLine("Post notifications permission already granted.");
                    }
                }

                // Requests storage when ReadExternalStorage is missing on any API level, or when
                // WriteExternalStorage is missing below API 33.
                if ((CheckSelfPermission(Manifest.Permission.ReadExternalStorage) != (int)Android.Content.PM.Permission.Granted)
                || (CheckSelfPermission(Manifest.Permission.WriteExternalStorage) != (int)Android.Content.PM.Permission.Granted && (int)Build.VERSION.SdkInt < 33))
                {
                    RequestPermissions(StoragePermissions, MainActivity.RequestStorageId);
                }
                else
                {
                    Console.WriteLine("Storage permissions already granted.");
                }
            }
        }

        // Popup.SendBackPressed lets an open popup consume the back press. base.OnBackPressed runs
        // when no popup handles it.
        public override void OnBackPressed()
        {
            Popup.SendBackPressed(base.OnBackPressed);
        }

        private static void TaskSchedulerOnUnobservedTaskException(object sender,
            UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
        {
            ExceptionHandler.LogException(unobservedTaskExceptionEventArgs.Exception);
            // Marking the exception observed keeps it from being treated as unhandled later.
            unobservedTaskExceptionEventArgs.SetObserved();
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // ExceptionObject is not guaranteed to be an Exception. In that case null is passed to
            // LogException.
            var ex = unhandledExceptionEventArgs.ExceptionObject as Exception;
            ExceptionHandler.LogException(ex);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Stops the inactivity countdown while the activity is not visible. OnResume starts it
            // again.
            stopDisconnectTimer();
        }
        // The whole resume sequence is wrapped in one try, so an exception in any step is logged
        // and skips the remaining steps.
        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                CrossNFC.OnResume();

                // Enable foreground dispatch so we receive all relevant NFC intents while in foreground.
                if (nfcAdapter != null)
                {
                    if (nfcPendingIntent == null)
                    {
                        // Targets this activity with SingleTop and ClearTop so a scanned tag
                        // reaches the existing instance through OnNewIntent.
                        var intent = new Intent(this, Class).AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
                        // From API 31 a PendingIntent must declare its mutability. Mutable lets
                        // the NFC system attach the tag extras to the intent.
                        nfcPendingIntent = PendingIntent.GetActivity(this, 0, intent, (int)Build.VERSION.SdkInt >= 31 ? PendingIntentFlags.Mutable | PendingIntentFlags.UpdateCurrent : PendingIntentFlags.UpdateCurrent);
                    }
                    try
                    {
                        // Passing null filters and null tech lists makes every discovered tag
                        // dispatch to this activity while it is in the foreground.
                        nfcAdapter.EnableForegroundDispatch(this, nfcPendingIntent, null, null);
                    }
                    catch { }
                }

                resetDisconnectTimer();

                // The theme is reapplied in case the system mode changed while the activity was
                // paused.
                if (IsNightMode())
                {
                    SetTheme(Resource.Style.MainTheme_Dark);
                    access.track.Services.ThemeService.Instance.UpdateThemeColors(true);
                }
                else
                {
                    SetTheme(Resource.Style.MainTheme);
                    access.track.Services.ThemeService.Instance.UpdateThemeColors(false);
                }

                // Refresh theme-dependent dialogs when resuming
                var window = this.Window;
                if (window != null)
                {
                    // Forces the window to redraw with the current theme.
                    window.DecorView?.Invalidate();
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.LogException(ex);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Disable foreground dispatch so other apps / system see NFC intents
            try
            {
                if (nfcAdapter != null)
                {
                    // Releases foreground dispatch once the activity leaves the foreground, so
                    // tags are handled normally by the system again.
                    nfcAdapter.DisableForegroundDispatch(this);
                }
            }
            catch { }
        }

        // Every touch or key event restarts the inactivity countdown.
        public override void OnUserInteraction()
        {
            resetDisconnectTimer();
        }
    }
}
