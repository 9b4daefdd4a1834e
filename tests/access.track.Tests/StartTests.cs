/*
 * Drives the whole app from xUnit through one shared AppHarness: each test logs in as a seed user
 * or starts at the login page, changes view-model properties and runs commands inside the
 * harness's Run or Do, and then waits for the expected page, popup or screen line. Results are
 * checked against the app's resolved services and the harness server's in-memory store. Tests that
 * change shared state (a user's password or second-factor flag, the culture, the session language)
 * put it back in a finally block and take a lock on the store while they write to it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Localization;
using access.track.Services;
using access.track.ViewModels;
using access.track.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static access.track.Tests.AppHarness;

namespace access.track.Tests
{
    /// <summary>
    /// Every class in this xUnit collection gets the same AppHarness instance, so any state a test
    /// leaves behind is seen by the tests that run after it.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class StartTests
    {
        private readonly AppHarness _app;

        /// <summary>
        /// xUnit supplies the collection's shared harness through this constructor.
        /// </summary>
        public StartTests(AppHarness app)
        {
            _app = app;
        }

        [Fact]
        public async Task SeedUserSeesTheMenuItsFunctionsAllow()
        {
            var admin = await _app.LoginAs("admin", "admin123");
            var adminItems = await _app.Get(() => admin.MenuItems.Select(i => i.ViewType).ToList());

            var maria = await _app.LoginAs("maria", "maria123");
            var mariaItems = await _app.Get(() => maria.MenuItems.Select(i => i.ViewType).ToList());

            // Assert.Equal compares the two sequences in order, so this pins both which menu
            // entries maria sees and the order they appear in.
            Assert.Equal(new[] { typeof(AttendanceView), typeof(DashboardView), typeof(AbsencesView), typeof(EmployeeWeeklyScheduleView), typeof(MySettingsView), typeof(AboutView) }, mariaItems);
            Assert.Contains(typeof(EmployeesView), adminItems);
            // The admin must see strictly more entries than maria, not just the employees view on
            // top of the same set.
            Assert.True(adminItems.Count > mariaItems.Count);
        }

        [Fact]
        public async Task WrongPasswordShowsTheServersMessageAndStaysOnLogin()
        {
            var login = await _app.AtLoginPage();
            // The mark is taken before submitting, so the wait below only matches screen lines
            // that appear after it and not a toast left over from an earlier test.
            var shown = _app.ScreenMark();

            await _app.Run(() => Submit(login, "admin", "wrong", "DEMO"));

            await _app.WaitForScreen(shown, l => l == "toast: Invalid user name or password");
            // Assert.Same checks that the page on screen is still the same LoginView instance,
            // which means no navigation replaced it.
            Assert.Same(login, await _app.WaitForPage<LoginView>());
            // The null-conditional operator lets this pass whether ResultLogin itself is null or
            // only its UserDto is.
            Assert.Null(DependencyResolver.Resolve<IAccessTokenManager>().ResultLogin?.UserDto);
        }

        [Fact]
        public async Task EmptyFieldIsRefusedWithoutACall()
        {
            var login = await _app.AtLoginPage();
            var shown = _app.ScreenMark();

            // The client code is empty while the other two fields are filled in.
            await _app.Run(() => Submit(login, "admin", "admin123", ""));

            await _app.WaitForScreen(shown, l => l == "toast: Fill in the user name, the password and the client code");
            // The absence of any "loading:" line since the mark shows that the input was refused
            // before the app showed a loading indicator.
            Assert.DoesNotContain(_app.ScreenSince(shown), l => l.StartsWith("loading:"));
            Assert.Same(login, await _app.WaitForPage<LoginView>());
        }

        [Fact]
        public async Task LogOutReturnsToLogin()
        {
            var main = await _app.LoginAs("admin", "admin123");

            await _app.Run(() => Execute(main.LogoutCommand));

            await _app.WaitForPage<LoginView>();
            // Logging out clears the whole login result, not just the user data.
            Assert.Null(DependencyResolver.Resolve<IAccessTokenManager>().ResultLogin);
        }

        [Fact]
        public async Task ChangePasswordThenLogInWithTheNewOne()
        {
            var settings = await OpenSettings(await _app.LoginAs("maria", "maria123"));
            await _app.Run(() => Execute(settings.ChangePasswordCommand));

            var change = (ChangePasswordViewModel)(await _app.WaitForPage<ChangePasswordView>()).BindingContext;
            await _app.Run(() =>
            {
                change.NewPassword = "maria456";
                change.ConfirmPassword = "maria456";
                return Execute(change.ChangePasswordCommand);
            });

            await _app.WaitForPage<LoginView>();
            // The store keeps the password as plain text, so the test can compare it directly.
            var maria = _app.Server.Store.Users.Single(u => u.Username == "maria");
            Assert.Equal("maria456", maria.Password);
            try
            {
                await _app.LoginAs("maria", "maria456");
            }
            finally
            {
                // This restores the seed password even if logging in with the new one fails, so
                // later tests can still log in as maria. The lock matches the other writes to the
                // shared store.
                lock (_app.Server.Store) maria.Password = "maria123";
            }
        }

        [Fact]
        public async Task SettingsThemeToggleRebuildsTheMainPageInTheOtherTheme()
        {
            var main = await _app.LoginAs("admin", "admin123");
            var settings = await OpenSettings(main);

            await _app.Run(() => { settings.IsDarkTheme = true; return Task.CompletedTask; });
            // Changing the theme replaces the main page, and WaitForNewMain returns the new main
            // view model that the rest of the test uses.
            main = await _app.WaitForNewMain(main);
            Assert.True(ThemeService.Instance.IsDarkTheme());
            Assert.True(DependencyResolver.Resolve<IApplicationContext>().LoginInfo.Application.IsDarkTheme);

            // The settings are reopened from the new main, because the old settings page belonged
            // to the main that was replaced.
            settings = await OpenSettings(main);
            Assert.True(settings.IsDarkTheme);
            await _app.Run(() => { settings.IsDarkTheme = false; return Task.CompletedTask; });
            await _app.WaitForNewMain(main);
            Assert.False(ThemeService.Instance.IsDarkTheme());
        }

        [Fact]
        public async Task SettingsLanguageChangeReReadsTheConfiguration()
        {
            var settings = await OpenSettings(await _app.LoginAs("admin", "admin123"));
            // This page instance is kept so the wait below can tell when a different
            // MySettingsView has replaced it after the language change.
            var shown = await _app.WaitForPage<MySettingsView>();
            var context = DependencyResolver.Resolve<IApplicationContext>();
            Assert.Equal("pt-PT", context.Configuration.Localization.CurrentLanguage.Name);
            Assert.Equal("pt-PT", await _app.Get(() => CultureInfo.CurrentUICulture.Name));
            // The culture is captured before the change so the finally block can restore it.
            var culture = CultureInfo.CurrentCulture;
            try
            {
                await _app.Run(() => { settings.SelectedLanguage = settings.Languages.Single(l => l.Name == "en"); return Task.CompletedTask; });

                await _app.WaitUntil(() => _app.CurrentPages().OfType<MySettingsView>().Any(p => p != shown));
                Assert.Equal("en", context.Configuration.Localization.CurrentLanguage.Name);
                Assert.Equal("en", await _app.Get(() => CultureInfo.CurrentUICulture.Name));
            }
            finally
            {
                // The process's culture and the session's language go back for the other tests.
                await _app.Run(() =>
                {
                    DependencyResolver.Resolve<ILocale>().SetLocale(culture);
                    // Clearing the token manager's culture undoes the session language that the
                    // test selected.
                    DependencyResolver.Resolve<IAccessTokenManager>().CurrentCulture = null;
                    return Task.CompletedTask;
                });
            }
        }

        [Fact]
        public async Task AboutShowsTheVersion()
        {
            var about = await _app.Open<AboutView>(await _app.LoginAs("maria", "maria123"));
            // This reads only the direct Label children of the About page's StackLayout; labels
            // nested deeper would not be found.
            var texts = await _app.Get(() => ((StackLayout)about.Content).Children.OfType<Label>().Select(l => l.Text).ToList());
            Assert.Contains(VersionTracking.CurrentVersion, texts);
            // An empty version string could match an empty label, so this check keeps the Contains
            // assertion above meaningful.
            Assert.False(string.IsNullOrEmpty(VersionTracking.CurrentVersion));
        }

        [Fact]
        public async Task ASecondFactorUserGetsTheCodePageAndAStartWithThatLoginShowsTheLoginPage()
        {
            var maria = _app.Server.Store.Users.Single(u => u.Username == "maria");
            var login = await _app.AtLoginPage();
            // The flag is set only after the login page is reached, so only the submit below runs
            // with the second factor required.
            lock (_app.Server.Store) maria.Need2FA = true;
            try
            {
                await _app.Run(() => Submit(login, "maria", "maria123", "DEMO"));
                await _app.WaitForPage<SendTwoFactorCodeView>();
            }
            finally
            {
                lock (_app.Server.Store) maria.Need2FA = false;
            }

            // The app is restarted after a login that stopped at the code page.
            await _app.StartApp();

            // NotSame means the restart built a new LoginView instead of resuming the earlier
            // session.
            Assert.NotSame(login, await _app.WaitForPage<LoginView>());
        }

        [Fact]
        public async Task TheHeadersPhotoOpensTheUsersOwnEmployeeDetail()
        {
            await _app.LoginAs("maria", "maria123");
            // The header photo is taken to be the first Image in the master page that has a
            // gesture recognizer attached.
            var photo = await _app.Get(() => Descendants(_app.CurrentPages().OfType<MainView>().Single().Master).OfType<Image>().First(i => i.GestureRecognizers.Count > 0));

            // SendTapped raises the tap as if the user had touched the photo.
            await _app.Do(() => ((TapGestureRecognizer)photo.GestureRecognizers[0]).SendTapped(photo));

            var detail = await _app.WaitForPage<EmployeesDetailView>();
            var texts = await _app.Get(() => Descendants(detail).OfType<Label>().Select(l => l.Text).ToList());
            Assert.Contains("Maria João Costa", texts);
        }

        [Fact]
        public async Task TheMailboxButtonShowsTheUsersMessages()
        {
            await _app.LoginAs("admin", "admin123");
            var store = _app.Server.Store;
            var own = store.Users.Single(u => u.Username == "admin").IdEmployees;
            List<string> messages;
            // The expected messages are read under the store lock and sorted, so the comparison
            // below ignores the order in which they are listed.
            lock (store) messages = store.MailBox.Where(m => m.IdEmployees == own).Select(m => m.Message).OrderBy(m => m).ToList();
            Assert.NotEmpty(messages);

            // The mailbox button is found by its localized label, so this works whatever the
            // current language is.
            await _app.Do(() => Tap(_app.CurrentPages().OfType<MainView>().Single().Master, L.Localize("MailBox")));

            var box = await _app.Popup<MailBoxView>();
            // The popup may fill its list after it opens, so the test keeps checking until the
            // sorted messages match the store's.
            await _app.WaitUntil(() => box.MailBox.Select(m => m.Message).OrderBy(m => m).SequenceEqual(messages), "the messages");
        }

        private async Task<MySettingsViewModel> OpenSettings(MainViewModel main) => (MySettingsViewModel)(await _app.Open<MySettingsView>(main)).BindingContext;

        /// <summary>
        /// Fills in the three login fields on the page's view model and runs its login command,
        /// returning the command's task so Run can await it.
        /// </summary>
        private static Task Submit(LoginView login, string user, string password, string client)
        {
            var vm = (LoginViewModel)login.BindingContext;
            vm.UserName = user;
            vm.Password = password;
            vm.Client = client;
            return Execute(vm.LoginCommand);
        }
    }
}
