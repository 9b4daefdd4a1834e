/*
 * AutoMapper maps this type both from and to UserLoginInfoDto.
 */
using Abp.AutoMapper;
using access.track.Sessions.Dto;

namespace access.track.Models.Common
{
    [AutoMapFrom(typeof(UserLoginInfoDto))]
    [AutoMapTo(typeof(UserLoginInfoDto))]
    public class UserLoginInfoPersistanceModel
    {
    }
}
