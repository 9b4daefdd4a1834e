using System.Threading.Tasks;
using Xamarin.Forms;

namespace access.track.Services
{
    /// <summary>
    /// The app's light or dark theme. The platform calls UpdateThemeColors before Forms and the
    /// App exist: the choice is kept and applied to the app's resources once there is an app.
    /// </summary>
    public class ThemeService : IThemeService
    {
        public static ThemeService Instance { get; } = new ThemeService();

        private static readonly Color LightBackColor = Color.FromHex("#FFFFFF");
        private static readonly Color DarkBackColor = Color.FromHex("#121212");

        private bool _isDark;

        private ThemeService()
        {
        }

        public bool IsDarkTheme() => _isDark;

        /// <summary>
        /// Applies the theme chosen so far to the running app.
        /// </summary>
        public void Initialize()
        {
            UpdateThemeColors(_isDark);
        }

        public void UpdateThemeColors(bool isDark)
        {
            _isDark = isDark;

            var application = Application.Current;
            if (application == null)
            {
                return;
            }

            application.UserAppTheme = isDark ? OSAppTheme.Dark : OSAppTheme.Light;
            application.Resources["WhiteBackColor"] = isDark ? DarkBackColor : LightBackColor;
        }

        public Task InitializeAsync()
        {
            Initialize();
            return Task.CompletedTask;
        }

        public Task SetDarkTheme() => UpdateThemeColorsAsync(true);

        public Task SetLightTheme() => UpdateThemeColorsAsync(false);

        public Task SetSystemTheme() => UpdateThemeColorsAsync(Application.Current?.RequestedTheme == OSAppTheme.Dark);

        /// <summary>
        /// The embedded SVG of the icon in the theme's variant: white ("_w") on dark, black ("_b") on light.
        /// </summary>
        public string GetIconPath(string iconName)
        {
            return $"resource://access.track.UI.Assets.Images.SVG.{iconName}{(_isDark ? "_w" : "_b")}.svg";
        }

        public Task UpdateThemeColorsAsync(bool isDark)
        {
            UpdateThemeColors(isDark);
            return Task.CompletedTask;
        }
    }
}
