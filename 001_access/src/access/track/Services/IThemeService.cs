/*
 * Switches between dark, light and system themes, reports whether dark is active, resolves icon
 * paths and updates theme colors.
 */
using System.Threading.Tasks;

namespace access.track.Services
{
    public interface IThemeService
    {
        Task InitializeAsync();
        Task SetDarkTheme();
        Task SetLightTheme();
        Task SetSystemTheme();
        string GetIconPath(string iconName);
        bool IsDarkTheme();
        Task UpdateThemeColorsAsync(bool isDark);
    }
}
