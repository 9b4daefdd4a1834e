/*
 * Exercises the Android host's events against the running app: a tag, the Home and Back keys, a
 * night-mode change, permission requests and the location switch. It then checks the pages, theme
 * and screen output that follow. Tests that change shared settings (inactivity timeout, night
 * mode, location) put them back in finally blocks. Dispose stops the activity's inactivity timer
 * after each test, since one app instance serves the whole run.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Localization;
using access.track.Services;
using access.track.Services.Navigation;
using access.track.ViewModels;
using access.track.Views;
using Android.Host;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using Host = AndroidHost.Program;
using Permission = Android.Manifest.Permission;

namespace access.track.Tests
{
    [Collection(AppCollection.Name)]
    public class AndroidTests : IDisposable
    {
        private readonly AppHarness _app;

        public AndroidTests(AppHarness app)
        {
            _app = app;
        }

        /// <summary>
        /// Resolved on each use, so the login info read is the current one.
        /// </summary>
        private static IApplicationContext Context => DependencyResolver.Resolve<IApplicationContext>();

        [Fact]
        public async Task AnNdefTextTagWithAnEmployeesNumberSelectsThatEmployeeOffline()
        {
            var vm = await Offline();
            await _app.WaitUntil(() => vm.EmployeesListPicker.Count > 0, "employees");
            // The last and first employees of the picker are two different ones only when it lists
            // two or more.
            var (employee, next) = await _app.Get(() => (vm.EmployeesListPicker.Last(), vm.EmployeesListPicker.First()));

            Host.Tag(employee.Number.ToString());

            // The label counts selected employees, so ": 1" shows that the tag selected this
            // employee alone.
            await _app.WaitUntil(() => employee.IsSelected && vm.labelSelectEmployees == $"{LocalTranslationHelper.Localize("SelectEmployee")}: 1", "employee selected");

            // Once the movement is stored, the next badge selects its employee alone.
            await _app.Run(() => AppHarness.Execute(vm.SendMovimentOutTaskCommand));
            Host.Tag(next.Number.ToString());

            await _app.WaitUntil(() => next.IsSelected && vm.labelSelectEmployees == $"{LocalTranslationHelper.Localize("SelectEmployee")}: 1", "next employee selected");
            Assert.False(employee.IsSelected);
        }

        [Fact]
        public async Task WithATwoSecondTimeOutAndNoInteractionTheKioskPageComesBack()
        {
            var main = await _app.InMode(canteen: true);
            await _app.Open<MySettingsView>(main);
            // The timeout is set only in this test and restored in the finally block, since the
            // app instance is shared.
            var timeOut = Context.LoginInfo.Application.InactivityTimeOut;
            try
            {
                Context.LoginInfo.Application.InactivityTimeOut = 2000;
                var watch = Stopwatch.StartNew();
                // Home restarts the activity's inactivity timer, which brings the kiosk login page
                // back once the timeout passes.
                Host.Home();

                await _app.WaitForPage<LoginCanteenModeView>();
                // The lower bound shows the page did not come back before the 2000 ms timeout; the
                // upper bound leaves room for a slow start.
                Assert.InRange(watch.ElapsedMilliseconds, 1900, 10000);
                Assert.Equal(typeof(LoginCanteenModeView), main.SelectedMenuItem.ViewType);
            }
            finally
            {
                Context.LoginInfo.Application.InactivityTimeOut = timeOut;
            }
        }

        [Fact]
        public async Task ANightModeConfigurationChangeSetsTheDarkTheme()
        {
            try
            {
                Host.NightMode(true);

                await _app.WaitUntil(() => Application.Current.UserAppTheme == OSAppTheme.Dark && ThemeService.Instance.IsDarkTheme(), "dark theme");
            }
            finally
            {
                // Night mode is turned off again, and the test waits for the light theme so later
                // tests start in it.
                Host.NightMode(false);
                await _app.WaitUntil(() => !ThemeService.Instance.IsDarkTheme(), "light theme");
            }
        }

        [Fact]
        public async Task TheFirstStartAsksForTheMissingPermissionsAndTheOverlayComesOnceNotificationsAreAllowed()
        {
            // The first three permission requests recorded by the host are compared group by
            // group: location, notifications, then storage.
            Assert.Equal(new[]
            {
                new[] { Permission.AccessCoarseLocation, Permission.AccessFineLocation },
                new[] { Permission.PostNotifications },
                new[] { Permission.ReadExternalStorage, Permission.WriteExternalStorage },
            }, await _app.Get(() => DeviceSettings.PermissionRequests.Take(3).ToList()));

            Host.Home();

            // After Home, exactly one more request follows, asking for the notification policy and
            // overlay permissions together.
            Assert.Equal(new[] { new[] { Permission.AccessNotificationPolicy, Permission.SystemAlertWindow } },
                await _app.Get(() => DeviceSettings.PermissionRequests.Skip(3).ToList()));
        }

        [Fact]
        public async Task TheBackButtonClosesAnOpenPopupBeforeLeaving()
        {
            var main = await _app.LoginAs("admin", "admin123");
            await _app.Run(() => AppHarness.Execute(main.MailBoxCommand));
            await _app.WaitUntil(() => PopupNavigation.Instance.PopupStack.OfType<MailBoxView>().Any(), "mailbox");

            Host.Back();

            await _app.WaitUntil(() => PopupNavigation.Instance.PopupStack.Count == 0, "popup closed");
            // The back key went to the popup: the activity is not finishing, and the main page is
            // still shown.
            Assert.False(Host.Activity.IsFinishing);
            Assert.Contains(await _app.Get(() => _app.CurrentPages().ToList()), p => p.BindingContext == main);
        }

        [Fact]
        public async Task WithTheLocationProviderOffTheOfflinePageSaysLocationIsOff()
        {
            // The mark comes before the app starts, so the alert shown at start counts.
            var shown = _app.ScreenMark();
            // Location is turned off before Offline starts the app, and turned back on in the
            // finally block.
            DeviceSettings.LocationEnabled = false;
            try
            {
                await Offline();

                await _app.WaitForScreen(shown, l => l == "alert: Aviso: Serviço de localização desativado. -> Ok");
            }
            finally
            {
                DeviceSettings.LocationEnabled = true;
            }
        }

        /// <summary>
        /// Runs after every test of this class, blocking until the main thread has stopped the
        /// timer.
        /// </summary>
        public void Dispose()
        {
            // The activity's inactivity timer, restarted by the host's calls, is not left to fire in later tests.
            _app.Run(() => { Host.Activity.stopDisconnectTimer(); return Task.CompletedTask; }).GetAwaiter().GetResult();
        }

        /// <summary>The offline attendance page, as the App's start shows it to a stored login when the server does not answer.</summary>
        private async Task<AttendanceOfflineViewModel> Offline()
        {
            // The login leaves a stored session for the restarted App to restore.
            await _app.LoginAs("admin", "admin123");
            AttendanceOfflineView page = null;
            // The App is reloaded while the backend URL points at a port where nothing answers, so
            // its start falls back to the offline page; the page is captured inside the callback
            // and read after the URL is restored.
            await AppHarness.WhileBackendDown(async () =>
            {
                await _app.StartApp();
                page = await _app.WaitForPage<AttendanceOfflineView>();
            });
            return (AttendanceOfflineViewModel)page.BindingContext;
        }
    }
}
