using System;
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

namespace access.track.Tests
{
    [Collection(AppCollection.Name)]
    public class StartTests
    {
        private readonly AppHarness _app;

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

            Assert.Equal(new[] { typeof(AttendanceView), typeof(DashboardView), typeof(AbsencesView), typeof(EmployeeWeeklyScheduleView), typeof(MySettingsView), typeof(AboutView) }, mariaItems);
            Assert.Contains(typeof(EmployeesView), adminItems);
            Assert.True(adminItems.Count > mariaItems.Count);
        }

        [Fact]
        public async Task WrongPasswordShowsTheServersMessageAndStaysOnLogin()
        {
            var login = await _app.AtLoginPage();
            var shown = _app.ScreenMark();

            await _app.Run(() => Submit(login, "admin", "wrong", "DEMO"));

            await _app.WaitForScreen(shown, l => l == "toast: Invalid user name or password");
            Assert.Same(login, await _app.WaitForPage<LoginView>());
            Assert.Null(DependencyResolver.Resolve<IAccessTokenManager>().ResultLogin?.UserDto);
        }

        [Fact]
        public async Task EmptyFieldIsRefusedWithoutACall()
        {
            var login = await _app.AtLoginPage();
            var shown = _app.ScreenMark();

            await _app.Run(() => Submit(login, "admin", "admin123", ""));

            await _app.WaitForScreen(shown, l => l == "toast: Fill in the user name, the password and the client code");
            Assert.DoesNotContain(_app.ScreenSince(shown), l => l.StartsWith("loading:"));
            Assert.Same(login, await _app.WaitForPage<LoginView>());
        }

        [Fact]
        public async Task LogOutReturnsToLogin()
        {
            var main = await _app.LoginAs("admin", "admin123");

            await _app.Run(() => Execute(main.LogoutCommand));

            await _app.WaitForPage<LoginView>();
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
            var maria = _app.Server.Store.Users.Single(u => u.Username == "maria");
            Assert.Equal("maria456", maria.Password);
            try
            {
                await _app.LoginAs("maria", "maria456");
            }
            finally
            {
                lock (_app.Server.Store) maria.Password = "maria123";
            }
        }

        [Fact]
        public async Task SettingsThemeToggleRebuildsTheMainPageInTheOtherTheme()
        {
            var main = await _app.LoginAs("admin", "admin123");
            var settings = await OpenSettings(main);

            await _app.Run(() => { settings.IsDarkTheme = true; return Task.CompletedTask; });
            main = await _app.WaitForNewMain(main);
            Assert.True(ThemeService.Instance.IsDarkTheme());
            Assert.True(DependencyResolver.Resolve<IApplicationContext>().LoginInfo.Application.IsDarkTheme);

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
            var shown = await _app.WaitForPage<MySettingsView>();
            var context = DependencyResolver.Resolve<IApplicationContext>();
            Assert.Equal("pt-PT", context.Configuration.Localization.CurrentLanguage.Name);
            var culture = CultureInfo.CurrentCulture;
            try
            {
                await _app.Run(() => { settings.SelectedLanguage = settings.Languages.Single(l => l.Name == "en"); return Task.CompletedTask; });

                await _app.WaitUntil(() => _app.CurrentPages().OfType<MySettingsView>().Any(p => p != shown));
                Assert.Equal("en", context.Configuration.Localization.CurrentLanguage.Name);
            }
            finally
            {
                // The process's culture and the session's language go back for the other tests.
                await _app.Run(() =>
                {
                    DependencyResolver.Resolve<ILocale>().SetLocale(culture);
                    DependencyResolver.Resolve<IAccessTokenManager>().CurrentCulture = null;
                    return Task.CompletedTask;
                });
            }
        }

        [Fact]
        public async Task AboutShowsTheVersion()
        {
            var main = await _app.LoginAs("maria", "maria123");
            await _app.Run(() => { main.SelectedMenuItem = main.MenuItems.Single(i => i.ViewType == typeof(AboutView)); return Task.CompletedTask; });

            var about = await _app.WaitForPage<AboutView>();
            var texts = await _app.Get(() => ((StackLayout)about.Content).Children.OfType<Label>().Select(l => l.Text).ToList());
            Assert.Contains(VersionTracking.CurrentVersion, texts);
            Assert.False(string.IsNullOrEmpty(VersionTracking.CurrentVersion));
        }

        private async Task<MySettingsViewModel> OpenSettings(MainViewModel main)
        {
            await _app.Run(() => { main.SelectedMenuItem = main.MenuItems.Single(i => i.ViewType == typeof(MySettingsView)); return Task.CompletedTask; });
            return (MySettingsViewModel)(await _app.WaitForPage<MySettingsView>()).BindingContext;
        }

        private static Task Submit(LoginView login, string user, string password, string client)
        {
            var vm = (LoginViewModel)login.BindingContext;
            vm.UserName = user;
            vm.Password = password;
            vm.Client = client;
            return Execute(vm.LoginCommand);
        }

        private static Task Execute(System.Windows.Input.ICommand command) => ((access.track.Core.Threading.AsyncCommand)command).ExecuteAsync();
    }
}
