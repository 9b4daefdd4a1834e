using Abp.Localization;
using Abp.Web.Models.AbpUserConfiguration;
using access.track.Models.TaskManagement;
using access.track.Sessions.Dto;

namespace access.track.ApiClient
{
    /// <summary>
    /// The app's state beside the session: the current login information (application modes and settings), the user
    /// configuration from AbpUserConfiguration/GetAll, the current language and the task-management sector.
    /// </summary>
    public interface IApplicationContext
    {
        GetCurrentLoginInformationsOutput LoginInfo { get; }

        AbpUserConfigurationDto Configuration { get; set; }

        LanguageInfo CurrentLanguage { get; set; }

        SectorsModel CurrentSector { get; set; }

        void SetLoginInfo(GetCurrentLoginInformationsOutput loginInfo);

        void ClearLoginInfo();
    }
}
