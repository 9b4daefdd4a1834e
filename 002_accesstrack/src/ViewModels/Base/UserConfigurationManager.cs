using System;
using System.Threading.Tasks;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using Abp.Web.Models.AbpUserConfiguration;

namespace access.track.ViewModels.Base
{
    /// <summary>
    /// The user's configuration from the server (languages, granted permissions, localization
    /// texts), kept in the application context.
    /// </summary>
    public static class UserConfigurationManager
    {
        private const string Endpoint = "AbpUserConfiguration/GetAll";

        /// <summary>
        /// Reads the configuration, then runs successCallback; a failed request is shown to the
        /// user and the callback does not run.
        /// </summary>
        public static async Task GetAsync(Func<Task> successCallback = null)
        {
            await WebRequestExecuter.Execute(async () =>
            {
                var configuration = await DependencyResolver.Resolve<AbpApiClient>().GetAsync<AbpUserConfigurationDto>(Endpoint);

                var applicationContext = DependencyResolver.Resolve<IApplicationContext>();
                applicationContext.Configuration = configuration;
                applicationContext.CurrentLanguage = configuration.Localization?.CurrentLanguage;

                if (successCallback != null)
                {
                    await successCallback();
                }
            });
        }

        /// <summary>
        /// Reads the configuration only when there is none yet.
        /// </summary>
        public static async Task GetIfNeedsAsync()
        {
            if (DependencyResolver.Resolve<IApplicationContext>().Configuration != null)
            {
                return;
            }

            await GetAsync();
        }
    }
}
