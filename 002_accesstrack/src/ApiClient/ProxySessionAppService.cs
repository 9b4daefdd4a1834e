/*
 * Reads login information from the server's Session service and posts sign-in token updates to it.
 */
using System.Threading.Tasks;
using access.track.Sessions;
using access.track.Sessions.Dto;

namespace access.track.ApiClient
{
    public class ProxySessionAppService : ProxyAppServiceBase, ISessionAppService
    {
        public Task<GetCurrentLoginInformationsOutput> GetCurrentLoginInformations() => GetAsync<GetCurrentLoginInformationsOutput>(nameof(GetCurrentLoginInformations));
        /// <summary>
        /// The post carries a null body and no queryParameters.
        /// </summary>
        public Task<UpdateUserSignInTokenOutput> UpdateUserSignInToken() => PostAsync<UpdateUserSignInTokenOutput>(nameof(UpdateUserSignInToken), null);
    }
}
