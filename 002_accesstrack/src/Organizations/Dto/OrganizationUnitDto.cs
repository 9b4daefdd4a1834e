/*
 * An organization unit DTO whose Id, inherited from EntityDto, is a long.
 */
using Abp.Application.Services.Dto;

namespace access.track.Organizations.Dto
{
    public class OrganizationUnitDto : EntityDto<long>
    {
    }
}
