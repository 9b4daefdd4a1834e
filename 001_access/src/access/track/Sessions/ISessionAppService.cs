/*
 * ABP application service that returns the current login information and refreshes the user's
 * sign-in token; neither call takes input.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Abp.Dependency;
using access.track.Sessions.Dto;

namespace access.track.Sessions
{
    public interface ISessionAppService : IApplicationService, ITransientDependency
    {
        Task<GetCurrentLoginInformationsOutput> GetCurrentLoginInformations();

        Task<UpdateUserSignInTokenOutput> UpdateUserSignInToken();
    }
}
