/*
 * Targets the Profile service path but defines no calls itself.
 */
using access.track.Authorization.Users.Profile;

namespace access.track.ApiClient
{
    public class ProxyProfileAppService : ProxyAppServiceBase, IProfileAppService
    {
    }
}
