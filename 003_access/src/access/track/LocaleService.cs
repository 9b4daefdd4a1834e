using System.Globalization;
using System.Threading;
using Abp.Dependency;
using access.track.Localization;

namespace access.track
{
    /// <summary>
    /// The device's culture for the app: formats and the translations read through the resource
    /// manager follow it. Registered in the container by trackXamarinAndroidModule's convention.
    /// </summary>
    public class LocaleService : ILocale, ITransientDependency
    {
        public void SetLocale(CultureInfo ci)
        {
            // The defaults reach every thread and task; the current thread changes at once.
            CultureInfo.DefaultThreadCurrentCulture = ci;
            CultureInfo.DefaultThreadCurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
