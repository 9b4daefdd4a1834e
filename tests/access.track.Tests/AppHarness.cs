using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Services.Account;
using access.track.ViewModels;
using access.track.Views;
using Android.Host;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Server;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace access.track.Tests
{
    [CollectionDefinition(Name)]
    public class AppCollection : ICollectionFixture<AppHarness>
    {
        public const string Name = "app";
    }

    /// <summary>
    /// The program as the host starts it (AndroidHost: MainApplication, MainActivity OnCreate, OnStart,
    /// OnResume on its main thread) against an in-process server on 127.0.0.1 and a fresh data folder.
    /// Forms and ABP state is per process, so one instance serves the whole test run.
    /// </summary>
    public sealed class AppHarness : IDisposable
    {
        public ServerHost Server { get; }

        public AppHarness()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Server = ServerHost.Start(port);
            DeviceSettings.DataFolder = Path.Combine(Path.GetTempPath(), "access.track.tests", Guid.NewGuid().ToString("N"));
            ApiUrlConfig.BaseUrl = Server.BaseUrl;

            var thread = new Thread(() => AndroidHost.Program.Run()) { IsBackground = true, Name = "main" };
            thread.Start();
            SpinWait.SpinUntil(() => Application.Current != null);

            WaitForPage<LoginView>().GetAwaiter().GetResult();
        }

        /// <summary>Runs func on the app's main thread and completes when its task does.</summary>
        public Task Run(Func<Task> func) => Get(async () => { await func(); return true; });

        public Task<T> Get<T>(Func<T> func) => Get(() => Task.FromResult(func()));

        public Task<T> Get<T>(Func<Task<T>> func)
        {
            var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    done.SetResult(await func());
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task;
        }

        /// <summary>The pages shown now: the main page, its current page and, in the main page, the Detail's.</summary>
        public IEnumerable<Page> CurrentPages()
        {
            var page = Application.Current?.MainPage;
            while (page != null)
            {
                yield return page;
                page = page is NavigationPage navigationPage ? navigationPage.CurrentPage
                    : page is MasterDetailPage masterDetailPage ? masterDetailPage.Detail
                    : null;
            }
        }

        public async Task WaitUntil(Func<bool> condition, string what = "condition")
        {
            var end = DateTime.UtcNow.AddSeconds(30);
            while (!await Get(condition))
            {
                if (DateTime.UtcNow > end)
                {
                    throw new TimeoutException($"{what} not met; shown: {string.Join(" > ", await Get(() => CurrentPages().Select(p => p.GetType().Name).ToList()))}");
                }
                await Task.Delay(50);
            }
        }

        public async Task<T> WaitForPage<T>() where T : Page
        {
            await WaitUntil(() => CurrentPages().OfType<T>().Any(), typeof(T).Name);
            return await Get(() => CurrentPages().OfType<T>().First());
        }

        /// <summary>A main page other than the given one, once its menu is built.</summary>
        public async Task<MainViewModel> WaitForNewMain(MainViewModel previous = null)
        {
            await WaitUntil(() => CurrentPages().OfType<MainView>().Any(p => p.BindingContext != previous && ((MainViewModel)p.BindingContext).MenuItems != null), nameof(MainView));
            return await Get(() => (MainViewModel)CurrentPages().OfType<MainView>().First().BindingContext);
        }

        /// <summary>A fresh login page: popups closed, the session logged out.</summary>
        public async Task<LoginView> AtLoginPage()
        {
            await Run(async () =>
            {
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    await PopupNavigation.Instance.PopAllAsync();
                }
                await DependencyResolver.Resolve<IAccountService>().LogoutAsync();
            });
            return await WaitForPage<LoginView>();
        }

        /// <summary>Logs in through the login page and returns the main page's view model.</summary>
        public async Task<MainViewModel> LoginAs(string user, string password, string client = "DEMO")
        {
            var login = (LoginViewModel)(await AtLoginPage()).BindingContext;
            await Run(() =>
            {
                login.UserName = user;
                login.Password = password;
                login.Client = client;
                return Execute(login.LoginCommand);
            });
            return await WaitForNewMain();
        }

        /// <summary>The host's screen (its standard output lines) since a mark.</summary>
        public int ScreenMark() => Screen.Lines.Count;

        public IEnumerable<string> ScreenSince(int mark) => Screen.Lines.Skip(mark);

        public Task WaitForScreen(int mark, Func<string, bool> line) => WaitUntil(() => ScreenSince(mark).Any(line), "screen line");

        public void Dispose()
        {
            Server.Dispose();
        }

        /// <summary>Logs in to the client that allows only the wanted mode (CANTINA: canteen, DEMO: tasks), then switches to it in the settings.</summary>
        public async Task<MainViewModel> InMode(bool canteen) =>
            await SwitchMode(canteen ? await LoginAs("cantina", "cantina123", "CANTINA") : await LoginAs("admin", "admin123"));

        /// <summary>Takes the operation mode button in the main page's Settings and returns the main page rebuilt in the other mode.</summary>
        public async Task<MainViewModel> SwitchMode(MainViewModel main)
        {
            var settings = (MySettingsViewModel)(await Open<MySettingsView>(main)).BindingContext;
            await WaitUntil(() => settings.IsChangeOperationModeEnabled, "operation mode enabled");
            await Run(() => Execute(settings.ChangeOperationModeCommand));
            return await WaitForNewMain(main);
        }

        /// <summary>Opens the menu's page of type <typeparamref name="T"/> in the main page (by default, a new login of admin's).</summary>
        public async Task<T> Open<T>(MainViewModel main = null) where T : Page
        {
            main ??= await LoginAs("admin", "admin123");
            await Do(() => main.SelectedMenuItem = main.MenuItems.Single(i => i.ViewType == typeof(T)));
            return await WaitForPage<T>();
        }

        /// <summary>The popup of type <typeparamref name="T"/> once it is the top one.</summary>
        public async Task<T> Popup<T>() where T : PopupPage
        {
            await WaitUntil(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is T, typeof(T).Name);
            return (T)PopupNavigation.Instance.PopupStack.Last();
        }

        /// <summary>Runs an action on the app's main thread.</summary>
        public Task Do(Action action) => Get(() => { action(); return true; });

        /// <summary>The App's start as MainActivity.OnCreate makes it (LoadApplication(new App())): the stored session is restored and the first page shown.</summary>
        public Task StartApp() => Do(() => typeof(FormsAppCompatActivity).GetMethod("LoadApplication", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AndroidHost.Program.Activity, new object[] { new App() }));

        /// <summary>Runs <paramref name="func"/> with the app pointed at a port where nothing answers.</summary>
        public static async Task WhileBackendDown(Func<Task> func)
        {
            var url = ApiUrlConfig.BaseUrl;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ApiUrlConfig.BaseUrl = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            listener.Stop();
            try
            {
                await func();
            }
            finally
            {
                ApiUrlConfig.BaseUrl = url;
            }
        }

        public static Task Execute(ICommand command) => ((AsyncCommand)command).ExecuteAsync();

        /// <summary>Every element below <paramref name="element"/>, as a page holds them.</summary>
        public static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>Clicks the button that shows <paramref name="text"/>.</summary>
        public static void Tap(Element root, string text) =>
            ((IButtonController)Descendants(root).OfType<Button>().First(b => b.Text == text)).SendClicked();
    }
}
