using Abp.Application.Services;

namespace access.track.Authorization.Users.Profile
{
    /// <summary>
    /// The server's profile service (api/services/app/Profile); the pages hold it, and no call is made through it yet.
    /// </summary>
    public interface IProfileAppService : IApplicationService
    {
    }
}
