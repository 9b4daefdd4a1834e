// Stand-in for the Android platform services of Xamarin.Forms (Xamarin.Forms.Platform.Android): the headless
// Device.PlatformServices that Forms.Init installs (main thread, timers, named sizes, assemblies, storage in
// the app's data folder), the ticker for animations, system styles, Application.Properties persistence, and
// the appearing and disappearing of pages, which are written to the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Host;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    sealed class HeadlessPlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();

        public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme =>
            (DeviceSettings.Configuration.UiMode & global::Android.Content.Res.UiMode.NightMask) == global::Android.Content.Res.UiMode.NightYes
                ? OSAppTheme.Dark : OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => Looper.MainLooper.Enqueue(action, TimeSpan.Zero);

        public Ticker CreateTicker() => new LooperTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input)));

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        // Android's text sizes (sp) for the named sizes.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await http.GetAsync(uri, cancellationToken);
            if (!response.IsSuccessStatusCode) return null;
            return await response.Content.ReadAsStreamAsync(cancellationToken);
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new DataFolderStorage();

        /// <summary>
        /// The stub only writes the address to this host's screen, whereas Xamarin.Forms on Android
        /// starts an ACTION_VIEW intent for the address, so another app such as a browser opens it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Screen.Show($"open: {uri}");

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            void Tick()
            {
                if (callback()) Looper.MainLooper.Enqueue(Tick, interval);
            }
            Looper.MainLooper.Enqueue(Tick, interval);
        }

        public void QuitApplication() => (Forms.Context as global::Android.App.Activity)?.Finish();

        // Nothing is drawn, so native views take no room.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
    }

    // A phone screen of 1080 x 2340 pixels at density 2.75.
    sealed class HeadlessDeviceInfo : DeviceInfo
    {
        const double Density = 2.75;

        /// <summary>
        /// The screen's size is fixed here, whereas Xamarin.Forms on Android reads it from the
        /// display's metrics.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 2340);

        public override Size ScaledScreenSize => new Size(1080 / Density, 2340 / Density);

        public override double ScalingFactor => Density;
    }

    // Animation frames every 16 ms on the main thread while animations run.
    sealed class LooperTicker : Ticker
    {
        Timer timer;
        DateTime last;

        protected override void EnableTimer()
        {
            last = DateTime.UtcNow;
            timer = new Timer(_ => Looper.MainLooper.Enqueue(Frame, TimeSpan.Zero), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }

        void Frame()
        {
            if (timer == null) return;
            var now = DateTime.UtcNow;
            SendSignals((int)(now - last).TotalMilliseconds);
            last = now;
        }
    }

    // The styles of Device.Styles, sized as Android sizes them.
    sealed class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            Style Text(NamedSize size) => new Style(typeof(Label))
            {
                Setters = { new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) } }
            };
            return new ResourceDictionary
            {
                [Device.Styles.TitleStyleKey] = Text(NamedSize.Title),
                [Device.Styles.SubtitleStyleKey] = Text(NamedSize.Subtitle),
                [Device.Styles.BodyStyleKey] = Text(NamedSize.Body),
                [Device.Styles.CaptionStyleKey] = Text(NamedSize.Caption),
                [Device.Styles.ListItemTextStyleKey] = Text(NamedSize.Medium),
                [Device.Styles.ListItemDetailTextStyleKey] = Text(NamedSize.Small),
            };
        }
    }

    // Application.Properties, kept in the app's data folder.
    sealed class PropertiesDeserializer : IDeserializer
    {
        static string StoreFile => Path.Combine(DeviceSettings.DataFolder, "PropertyStore.forms");

        static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(StoreFile)) return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>());
            using (var stream = File.OpenRead(StoreFile))
                return Task.FromResult<IDictionary<string, object>>((Dictionary<string, object>)serializer.ReadObject(stream));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            Directory.CreateDirectory(DeviceSettings.DataFolder);
            var temp = StoreFile + ".tmp";
            using (var stream = File.Create(temp))
                serializer.WriteObject(stream, new Dictionary<string, object>(properties));
            File.Move(temp, StoreFile, true);
            return Task.CompletedTask;
        }
    }

    // The app's isolated storage: its data folder.
    sealed class DataFolderStorage : IIsolatedStorageFile
    {
        static string Full(string path) => Path.Combine(DeviceSettings.DataFolder, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(DeviceSettings.DataFolder);
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }

    // What Android's renderers do: every page and view in the application gets its (here headless) platform
    // view, and the pages on screen get Appearing once the activity is resumed: the top modal page or the
    // main page, down through the current page of navigation and tabbed pages and the flyout and detail of
    // flyout pages. Pages that leave the screen get Disappearing. Each page that appears is a line on the
    // screen (type and title).
    sealed class PageScreen
    {
        readonly Application application;
        readonly HashSet<Element> hooked = new HashSet<Element>();
        List<Page> onScreen = new List<Page>();
        bool shown;

        public PageScreen(Application application)
        {
            this.application = application;
            application.PageAppearing += (sender, page) => Screen.Show($"page: {page.GetType().Name} \"{page.Title}\"");
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage)) Refresh();
            };
            application.ModalPushed += (sender, e) => Refresh();
            application.ModalPopped += (sender, e) => Refresh();
            Attach(application);
        }

        public void Show()
        {
            shown = true;
            Refresh();
        }

        void Attach(Element element)
        {
            if (!hooked.Add(element)) return;
            if (element is VisualElement visual) visual.IsPlatformEnabled = true;
            element.ChildAdded += (sender, e) => Attach(e.Element);
            switch (element)
            {
                case NavigationPage navigation:
                    navigation.Pushed += (sender, e) => Refresh();
                    navigation.Popped += (sender, e) => Refresh();
                    navigation.PoppedToRoot += (sender, e) => Refresh();
                    break;
                case FlyoutPage flyout:
                    flyout.PropertyChanged += (sender, e) =>
                    {
                        if (e.PropertyName == nameof(FlyoutPage.Detail) || e.PropertyName == nameof(FlyoutPage.Flyout)) Refresh();
                    };
                    break;
                case MultiPage<Page> multi:
                    multi.CurrentPageChanged += (sender, e) => Refresh();
                    break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList()) Attach(child);
        }

        void Refresh()
        {
            if (!shown) return;
            var now = new List<Page>();
            Collect(application.MainPage?.Navigation.ModalStack.LastOrDefault() ?? application.MainPage, now);
            foreach (var page in onScreen.Where(p => !now.Contains(p)).Reverse()) page.SendDisappearing();
            onScreen = now;
            foreach (var page in now)
            {
                Attach(page);
                page.SendAppearing();
            }
        }

        static void Collect(Page page, List<Page> pages)
        {
            if (page == null) return;
            pages.Add(page);
            switch (page)
            {
                case NavigationPage navigation:
                    Collect(navigation.CurrentPage, pages);
                    break;
                case FlyoutPage flyout:
                    Collect(flyout.Flyout, pages);
                    Collect(flyout.Detail, pages);
                    break;
                case MultiPage<Page> multi:
                    Collect(multi.CurrentPage, pages);
                    break;
            }
        }
    }
}
