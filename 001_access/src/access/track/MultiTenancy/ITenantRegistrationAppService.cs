/*
 * A single ABP application service operation that registers a tenant from RegisterTenantInput and
 * returns RegisterTenantOutput.
 */
using Abp.Application.Services;
using Abp.Dependency;
using access.track.MultiTenancy.Dto;
using System.Threading.Tasks;

namespace access.track.MultiTenancy
{
    public interface ITenantRegistrationAppService : IApplicationService, ITransientDependency
    {
        Task<RegisterTenantOutput> RegisterTenant(RegisterTenantInput input);
    }
}
