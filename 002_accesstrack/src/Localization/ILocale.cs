using System.Globalization;

namespace access.track.Localization
{
    /// <summary>
    /// Sets the device's culture (implemented by the platform project).
    /// </summary>
    public interface ILocale
    {
        void SetLocale(CultureInfo ci);
    }
}
