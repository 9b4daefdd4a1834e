using Abp.Application.Services;

namespace access.track.Authorization.Users.Profile
{
    /// <summary>
    /// The server's profile service (api/services/app/Profile), which the pages hold.
    /// </summary>
    public interface IProfileAppService : IApplicationService
    {
    }
}
