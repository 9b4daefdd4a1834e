/*
 * Groups user, tenant and application models into one object that AutoMapper maps to and from
 * GetCurrentLoginInformationsOutput. Each of the three parts stays null until it is mapped or
 * assigned.
 */
using Abp.AutoMapper;
using access.track.Sessions.Dto;

namespace access.track.Models.Common
{
    [AutoMapFrom(typeof(GetCurrentLoginInformationsOutput))]
    [AutoMapTo(typeof(GetCurrentLoginInformationsOutput))]
    public class CurrentLoginInformationPersistanceModel
    {
        public UserLoginInfoPersistanceModel User { get; set; }

        public TenantLoginInfoPersistanceModel Tenant { get; set; }

        public ApplicationInfoPersistanceModel Application { get; set; }
    }
}
