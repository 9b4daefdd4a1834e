/*
 * Client-side user administration: CreateOrUpdateUser posts its input through the base class under
 * the method's own name.
 */
using System.Threading.Tasks;
using access.track.Authorization.Users;
using access.track.Authorization.Users.Dto;

namespace access.track.ApiClient
{
    public class ProxyUserAppService : ProxyAppServiceBase, IUserAppService
    {
        public Task CreateOrUpdateUser(CreateOrUpdateUserInput input) => PostAsync(nameof(CreateOrUpdateUser), input);
    }
}
