/*
 * Declares the one-member user administration contract that ProxyUserAppService implements by
 * posting the input.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using access.track.Authorization.Users.Dto;

namespace access.track.Authorization.Users
{
    /// <summary>
    /// The server's user administration (api/services/app/User).
    /// </summary>
    public interface IUserAppService : IApplicationService
    {
        Task CreateOrUpdateUser(CreateOrUpdateUserInput input);
    }
}
