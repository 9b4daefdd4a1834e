/*
 * Keeps the app's context in one container-wide instance. LoginInfo has a private setter, so it
 * changes only through SetLoginInfo and ClearLoginInfo, while configuration, language and sector
 * are set directly by callers.
 */
using Abp.Dependency;
using Abp.Localization;
using Abp.Web.Models.AbpUserConfiguration;
using access.track.Models.TaskManagement;
using access.track.Sessions.Dto;

namespace access.track.ApiClient
{
    public class ApplicationContext : IApplicationContext, ISingletonDependency
    {
        public GetCurrentLoginInformationsOutput LoginInfo { get; private set; }

        public AbpUserConfigurationDto Configuration { get; set; }

        public LanguageInfo CurrentLanguage { get; set; }

        public SectorsModel CurrentSector { get; set; }

        public void SetLoginInfo(GetCurrentLoginInformationsOutput loginInfo)
        {
            LoginInfo = loginInfo;
        }

        public void ClearLoginInfo()
        {
            LoginInfo = null;
        }
    }
}
