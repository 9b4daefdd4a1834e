/*
 * AutoMapper maps this type both from and to TenantLoginInfoDto.
 */
using Abp.AutoMapper;
using access.track.Sessions.Dto;

namespace access.track.Models.Common
{
    [AutoMapFrom(typeof(TenantLoginInfoDto))]
    [AutoMapTo(typeof(TenantLoginInfoDto))]
    public class TenantLoginInfoPersistanceModel
    {
    }
}
